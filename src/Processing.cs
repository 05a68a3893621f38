/*
 * Finds every path between two bus stops and ranks the paths. viewfinder walks the shared segment
 * list depth first. Each time it reaches the goal, ShowResult copies the current segment stack
 * into a new cResult, prints it and appends it to res. showResult_shortest and showResult_least
 * read that list, so they must run after the search. They also depend on ShowResult having filled
 * in each result's length and nodes.
 */
using System;
using System.Collections.Generic;

namespace Capstone
{
    class Processing
    {
        /// <summary>
        /// Depth-first search that prints every path from the current node to lnode; result holds
        /// the segments walked so far and is used as a stack. A segment back to a stop already on
        /// the path is skipped, so a cycle ends the walk. fnode is only the start label for printing.
        /// </summary>
        public void viewfinder(string fnode, string node, List<cLine> result, string lnode, List<cLine> line, List<cResult> res)
        {
            // Reaching the goal records the path but does not return, so the loop below still
            // walks on from lnode. The walk cannot come back to lnode, because lnode is then a
            // source on the stack.
            if (node.Equals(lnode))
            {
                ShowResult(result, fnode, res);
               Console.WriteLine();
            }
            foreach (cLine a in line)
            {
                if (a.sourceNode.Equals(node) && !a.targetNode.Equals(node) && !result.Exists(r => r.sourceNode.Equals(a.targetNode)))
                {                    
                    // Push, recurse, pop. Removing the last element puts result back as it was
                    // before this segment, so every sibling segment starts from the same prefix.
                    result.Add(a);                     
                    viewfinder(fnode, a.targetNode, result, lnode, line, res);                      
                    result.RemoveAt(result.Count - 1); 
                }
            } 
        }
        
        public void ShowResult(List<cLine> reLine, string fnode,List<cResult> res)
        {
            Console.Write(fnode + " ");
            
            // Each result gets its own list holding the segment objects. The later pops in
            // viewfinder therefore do not change a stored path.
            cResult k = new cResult();
            foreach (cLine p in reLine)
            {
                k.addLine(p);
                
            }
            k.nodes = reLine.Count + 1; //number of nodes in route 
            // getLength is evaluated inside this string, and that call is what stores the summed
            // length in k.length for showResult_shortest to compare later.
            Console.WriteLine(k.ID+" "+k.printNodeinRoute()+" length = "+k.getLength()+" nodes: "+k.nodes+" "+k.getnumber());
            res.Add(k);
            
        }
        public string showResult_shortest(List<cResult> res)
        {
            // An empty list gives an empty string instead of failing on res[0].
            if (res.Count == 0) return "";
            string result="";
            List<string> ties = new List<string>();
            cResult cmpare = res[0];
            result = "result: Path " + res[0].printNodeinRoute() + " Length: " + res[0].length + " is the shortest way";
            ties.Add(result);
            // Keeps every path tied with the best so far, and a strictly shorter one clears the
            // list. Lengths 5, 3, 3, 4 leave the two paths of length 3, in input order, one per
            // line.
            for (int i = 1; i < res.Count; ++i)
            {
                if(res[i].length<cmpare.length)
                {
                    ties.Clear();
                    cmpare = res[i];
                    result = "result: Path " + res[i].printNodeinRoute() + " Length: " + res[i].length + " is the shortest way";
                    ties.Add(result);
                }
                else if (res[i].length == cmpare.length)
                {
                    result = "result: Path " + res[i].printNodeinRoute() + " Length: " + res[i].length + " is the shortest way";
                    ties.Add(result);
                }
            }
            result="";
            foreach (string p in ties)
            {
                result += p + "\n";
            }
            return result;
        }
        public string showResult_least(List<cResult> res)
        {
            if (res.Count == 0) return "";
            string result = "";
            List<string> ties = new List<string>();
            cResult cmpare = res[0];
            result = "result: Path " + res[0].printNodeinRoute() + " number of node: " + res[0].nodes + " is the least bus stop way";
            ties.Add(result);
            for (int i = 1; i < res.Count; ++i)
            {
                // Uses the same tie rule as showResult_shortest but compares stop counts. With 4,
                // 3, 3 stops, both 3-stop paths are returned.
                if (res[i].nodes < cmpare.nodes)
                {
                    ties.Clear();
                    cmpare = res[i];
                    result = "result: Path " + res[i].printNodeinRoute() + " number of node: " + res[i].nodes + " is the least bus stop way";
                    ties.Add(result);
                }
                else if (res[i].nodes == cmpare.nodes)
                {
                    result = "result: Path " + res[i].printNodeinRoute() + " number of node: " + res[i].nodes + " is the least bus stop way";
                    ties.Add(result);
                }
            }
            result="";
            foreach (string p in ties)
            {
                result = result + p + '\n';
            }
            return result;
        }
        public string showResult_leastchange(List<cResult> res)
        {
            string result = "";
            List<string> ties = new List<string>();
            cResult cmpare = res[0];
            result = "result: Path " + res[0].printNodeinRoute() + " number of node: " + res[0].nodes + " is the least bus stop way";
            ties.Add(result);
            return "";
        }
    }
}

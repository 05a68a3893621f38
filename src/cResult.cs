/*
 * Stores one candidate path as its list of segments and derives figures from it: total length,
 * joined stops, the route used on each segment and the number of route changes. The length and
 * nodes fields are not kept in step with line. length is refreshed only by getLength, and nodes is
 * set by the caller. getroute reads the nRoute lists that the route loader filled in on the shared
 * segment objects.
 */
using System.Collections.Generic;

namespace Capstone
{
    class cResult
    {
        #region fields
        public int ID;
        public int nodes;
        public double length;
        public string strNodes;
        public List<cLine> line = new List<cLine>();
        #endregion
        #region constructor and methods
        public cResult()
        {
        }
        /// <summary>
        /// Copies the segments into this result's own list, so later changes to linein do not
        /// affect it.
        /// </summary>
        public cResult(int lg, int nd, List<cLine> linein)
        {
            length = lg;
            nodes = nd;
            foreach (cLine p in linein)
            {
                line.Add(p);
            }
        }
        public void addLine(cLine linein)
        {
            line.Add(linein);
        }
        public double getLength()
        {
            // Resets the total before summing, so repeated calls do not accumulate. For example,
            // segments of 1.5 and 2 give 3.5.
            length = 0;
            foreach (cLine l in line)
            {
                length = length + l.nLength;
            }
            return length;
        }
        /// <summary>
        /// Stop IDs are joined with no separator. The result is also cached in strNodes.
        /// </summary>
        public string printNodeinRoute()
        {
            string result = "";
            int scale = 0;
            foreach (cLine p in line)
            {
                // Only the last segment adds its target, so segments A to B and B to C give ABC.
                // An empty path gives an empty string.
                if (scale == line.Count - 1)
                {
                    result = result + p.sourceNode + p.targetNode;
                }
                else
                {
                    result += p.sourceNode;
                    ++scale;
                }
            }
            strNodes = result;
            return strNodes;
        }
        /// <summary>
        /// Picks the route shown for a segment. At the two ends it looks for a route shared with
        /// the neighbouring segment, falling back to the segment's last route. Inner segments
        /// follow the route chosen for the previous segment, and take route 0 where no route serves
        /// them. A path of one segment is its own neighbour and takes its first route.
        /// </summary>
        public int getroute(cLine line, List<cLine> linelist)
        {
            if (line.LineID == linelist[0].LineID)
            {
                int n = linelist.Count > 1 ? 1 : 0;
                foreach (int p in line.nRoute)
                {
                    foreach (int q in linelist[n].nRoute)
                    {
                        if (p == q) return p;
                        // This check matches only on the final pair of the two loops, so the
                        // segment's last route is returned once every pair has been compared
                        // without a shared route.
                        if(p==line.nRoute[line.nRoute.Count-1] && q==linelist[n].nRoute[linelist[n].nRoute.Count-1])
                        return p;
                    }
                }
                return 8888 ;
            }
            if (line.LineID == linelist[linelist.Count - 1].LineID)
            {
                foreach (int p in line.nRoute)
                {
                    foreach (int q in linelist[linelist.Count - 2].nRoute)
                    {
                        if (p == q) return p;
                        if (p == line.nRoute[line.nRoute.Count - 1] && q == linelist[linelist.Count - 2].nRoute[linelist[linelist.Count - 2].nRoute.Count - 1])
                            return p;
                    }
                }
                return 888;
            }
            int j = 0;
            // An inner segment's route depends on its predecessor's, which is found by recursion
            // back toward the first segment. For the third segment of a path, getroute runs on the
            // second segment and then on the first.
            for (int i = 0; i < linelist.Count; ++i)
            {
                if (line.LineID == linelist[i].LineID) j = getroute(linelist[i - 1], linelist);
            }
            foreach (int p in line.nRoute)
            {
                if (p == j) return p;
            }
            return line.nRoute.Count > 0 ? line.nRoute[0] : 0;
        }
        public string getnumber()
        {
            string result="\n";
            // x holds the previous segment's route and starts at 0, so the marker is added before
            // the first segment unless its route is 0. Routes 3, 3, 5 put the marker before the
            // first and third segments.
            int x = 0;
            int a;
            foreach (cLine p in line)
            {
                a = getroute(p, line);
                if (a != x) { result = result + " xuong tai "; }
                result = result + "tram " + p.sourceNode+ "-> tram " + p.targetNode + " tuyen: ";
                result = result+a+", ";
                x = getroute(p, line);
            }
            return result;
        }
        public string getNumberofchangesbroute()
        { 
            List<int>candi=new List<int>();
            int result=0;
            string nResult=" ";
            // Starts with the routes shared by the first two segments, or with the first segment's
            // first route if they share none. The path needs at least two segments and a routed
            // first segment, or the indexing throws.
            foreach(int p in line[0].nRoute)
            {
                foreach(int q in line[1].nRoute)
                {
                    if(p==q)
                    {
                        candi.Add(p);
                        nResult = nResult + " r " + p;
                    }
                }
            }
            if (candi.Count == 0)
            {
                candi.Add(line[0].nRoute[0]);
                nResult = nResult + " r " + line[0].nRoute[0];
            }
            // Narrows the candidate routes segment by segment and counts a change whenever none
            // remain, then restarts from that segment's first route. Routes {1,2}, {2,3}, {3} give
            // the candidate {2}, then none at the third segment, so one change is counted and 3
            // becomes the candidate.
            for (int i = 1; i < line.Count - 1; ++i)
            {
                for (int o = 0; o < candi.Count; ++o)
                {
                    int k = 0;
                    foreach (int p in line[i + 1].nRoute)
                    {
                        if(candi[o]==p)
                        {
                            nResult = nResult + " r " + p;
                            ++k;
                        }
                    }
                    if(k==0)
                    {
                        // Step back so the element after the removed one is not skipped.
                        candi.RemoveAt(o);
                        --o;
                    }
                }
                if (candi.Count == 0)
                {
                    ++result;
                    candi.Add(line[i + 1].nRoute[0]);
                    nResult = nResult + " r " + line[i + 1].nRoute[0];
                }
            }
            return result+" times and path is "+nResult;
        }
        #endregion
    }
}

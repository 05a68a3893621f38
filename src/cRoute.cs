/*
 * Holds one bus route as an ordered list of segments and prints its stops and total length.
 * addLine takes segment objects from the list the caller loaded, not copies, and tags each one
 * with this route's ID. Those objects therefore record every route that serves them.
 */
using System.Collections.Generic;

namespace Capstone
{
    class cRoute
    {
        #region fields
        public int nRouteID;
        public List<cLine> line = new List<cLine>();
        #endregion
        #region constructor and methods
        public cRoute()
        {
        }
        public cRoute(int ID)
        {
            nRouteID = ID;
        }
        public cRoute(List< cLine > linein)
        {
            foreach(cLine p in linein )
            { 
                line.Add(p);
            }

        }
        public void addLine(int LineID, int routein, List<cLine> listline)
        {
            foreach (cLine p in listline)
            {
                // Every segment with a matching ID is added, in the order the detail rows arrive.
                if (LineID == p.LineID)
                {
                    p.addRoute(routein);
                    line.Add(p);
                }
            }
        }
        public string printLength()
        {
            string result = "";
            double sum = 0;
            foreach (cLine l in line)
            {
                sum = sum + l.nLength;
            }
            result = "Length = " + sum;
            // A route with no segments, or whose segments sum to zero, gets a message instead of a
            // length.
            if (sum == 0) return "tuyen khong co tram xe";
            else return result;
        }
        public string printNodeinRoute()
        {
            string result = "";
            int scale = 0;
            foreach( cLine p in line )
            {
                // Only the last segment adds its target, so segments A to B and B to C print as
                // A->B->C.
                if (scale == line.Count - 1)
                {
                    result = result + p.sourceNode + "->" + p.targetNode;
                }
                else
                {
                    result = result + p.sourceNode + "->";
                    ++scale;
                }
            }
            return result;
        }
        #endregion
    }
}

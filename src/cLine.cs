/*
 * Holds one directed segment between two stops, with its length and the IDs of the routes that run
 * over it.
 */
using System.Collections.Generic;

namespace Capstone
{
    class cLine
    {
        #region fields
        public int LineID;
        public string sourceNode;
        public string targetNode;
        public double nLength;
        public int nLong;
        public List<int> nRoute = new List<int>();
        #endregion
        #region costructor and methods
        public cLine(int nID, string source, string target, double nL)
        {
            sourceNode = source;
            targetNode = target;
            nLength = nL;
            LineID = nID;
        }
        public cLine(int nID)
        {
            LineID = nID;
        }
        public cLine(int nID,string source)
        {
            sourceNode = source;
            LineID = nID;
        }
        public void addRoute(int route)
        {
            // A linear scan keeps nRoute free of duplicates, so adding route 4 twice leaves one
            // entry.
            bool flag = false;
            foreach (int p in nRoute)
            {
                if(route==p)
                { flag =true;
                break;
                }
            }
            if (flag == false) nRoute.Add(route);
        }
        public string printR()
        {
            string result = "";
            foreach (int p in nRoute)
            {
                // IDs are joined with no separator, so routes 1 and 12 print as 112.
                result = result + p;
            }
            return result;
        }
        #endregion
    }
}

/*
 * Holds a stop identifier, and the constructor and setnode set only nNodeID.
 */
namespace Capstone
{
    class cNode
    {          
        public string nNodeID;
        public string strNodename;
        public cNode(string nodein)
        {
            nNodeID = nodein;
        }
        public void setnode(string nodein)
        {
            nNodeID = nodein;
        }
        public cNode()
        {
        }
    }
}

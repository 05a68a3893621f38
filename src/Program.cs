/*
 * Loads the bus network through four stored procedures, prints every route, then searches all
 * paths from BX06 to BX14. It prints the shortest paths and the paths with the fewest stops.
 * Segments must be loaded before route details, because cRoute.addLine looks segments up in Line
 * and tags those same objects with route IDs. viewfinder later walks that list, so each path
 * segment carries the routes that serve it. Rows are read by column position, and int.Parse or
 * double.Parse throws on a malformed value.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
namespace Capstone
{
    class Program
    {
        static void Main(string[] args)
        {
            // The connection string is the BUS_demo setting in App.config.
            SqlConnection con = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["BUS_demo"].ConnectionString);

            #region SQL conntection
            SqlCommand com = new SqlCommand("SP_VIEWLISTBUSSTOP", con);
            com.CommandType = CommandType.StoredProcedure;
            List<cNode> Node = new List<cNode>();
            con.Open();//kết nối tới sql
            SqlDataAdapter da = new SqlDataAdapter(com);
            DataTable dt = new DataTable();
            da.Fill(dt);

            #region List of nodes
            con.Close();
            for (int i = 0; i < dt.Rows.Count; ++i) // tra ve tung dong trong csdl
            {
                cNode node = new cNode(dt.Rows[i][0].ToString());//luu nhung nodes vào trong list nodes
                Node.Add(node);
            }
            #endregion
            #endregion

            #region List of lines
            DataTable dt1 = new DataTable();
            List<cLine> Line = new List<cLine>();//save lines
            com = new SqlCommand("SP_VIEWLISTLINE", con);
            com.CommandType = CommandType.StoredProcedure;
            da = new SqlDataAdapter(com);
            con.Open();//open SQL conection
            da.Fill(dt1);
            for (int i = 0; i < dt1.Rows.Count; ++i)
            {
                // Columns are read in this order: line ID, source stop, target stop, length.
                // double.Parse uses the current culture, so the decimal separator in the data has
                // to match it.
                cLine line = new cLine(int.Parse(dt1.Rows[i][0].ToString()), dt1.Rows[i][1].ToString(), dt1.Rows[i][2].ToString(), double.Parse(dt1.Rows[i][3].ToString()));
                Line.Add(line);
            }
            con.Close();
            #endregion

            #region List of routes
            DataTable dt2 = new DataTable();
            List<cRoute> Route = new List<cRoute>();
            com = new SqlCommand("SP_VIEWLISTBUSROUTE", con);
            com.CommandType = CommandType.StoredProcedure;
            da = new SqlDataAdapter(com);
            con.Open();
            da.Fill(dt2);
            for (int i = 0; i < dt2.Rows.Count; ++i)//tra ve so tuyen xe buyt
            {

                cRoute route = new cRoute(int.Parse(dt2.Rows[i][0].ToString()));
                Route.Add(route);
            }
            con.Close();
            DataTable dt3 = new DataTable();
            com = new SqlCommand("SP_VIEWROUTEDETAILALL", con);
            com.CommandType = CommandType.StoredProcedure;
            da = new SqlDataAdapter(com);
            con.Open();
            da.Fill(dt3);
            for (int i = 0; i < dt3.Rows.Count; ++i)
            {
                foreach (cRoute rt in Route)
                {
                    // Each detail row is checked against every route, with column 0 as the route
                    // ID and column 1 as the line ID. A row whose route ID matches no route is
                    // ignored.
                    if (rt.nRouteID == int.Parse(dt3.Rows[i][0].ToString()))
                    {
                        rt.addLine(int.Parse(dt3.Rows[i][1].ToString()), int.Parse(dt3.Rows[i][0].ToString()), Line);
                    }
                }
            }
            con.Close();
            #endregion
            #region testfunction
            /************************************TEST FUNCTION************************/
            foreach (cRoute rt in Route)
            {
                Console.WriteLine("TUYEN  " + rt.nRouteID);
                Console.WriteLine(rt.printNodeinRoute() + " " + rt.printLength());
            }
            Console.WriteLine();
            Console.WriteLine();
            /*********************************************************************************/
            #endregion
            #region main processing
            List<cLine> result = new List<cLine>();// luu duong di
            List<cResult> res = new List<cResult>();//ket qua
            Processing p = new Processing();

            // The start stop is passed twice, once as the print label and once as the first
            // current node. result starts empty and serves as the path stack.
            p.viewfinder("BX06", "BX06", result, "BX14", Line, res);
            
            // An empty res still reaches the two calls below, and each of them returns an empty
            // string for it.
            if (res.Count == 0) Console.WriteLine("not exist any result");
            Console.WriteLine(p.showResult_shortest(res));
            Console.WriteLine(p.showResult_least(res));
            Console.ReadLine();
            #endregion
        }
    }
}

/*
 * Runs the program's own Main in-process with the Console redirected, and checks the printed
 * routes, every path from BX06 to BX14, the shortest path and the path with fewest stops against
 * fixed text for the sample data. Each test calls RunMain afresh, so each sees only its own
 * output. J5 empties two tables through the mariadb command-line client, checks the no-result
 * message, then reloads the sample data in a finally block so that later tests see the full
 * network even when its assertions fail.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Main writes to the one Console and J5 changes the sample database, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Capstone.Tests
{
    /// <summary>
    /// Runs the program's own Main against the sample database that db/setup.sh loads.
    /// </summary>
    public class JobTests
    {
        static string RunMain()
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // An empty input reader makes any console read in Main end at once instead of waiting
            // for a keyboard.
            Console.SetIn(new StringReader(""));
            // The entry point is found through the assembly that holds Processing, and it gets an
            // empty argument array.
            typeof(Processing).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            return output.ToString();
        }

        static int Count(string output, string text)
        {
            // Splitting on n non-overlapping matches gives n+1 pieces; for example, "aXbX" split
            // on "X" gives three pieces, so the count is 2.
            return output.Split(text).Length - 1;
        }

        static void Mariadb(string statements)
        {
            // The -e option runs the statements against the BUS_demo database and then exits.
            using (Process mariadb = Process.Start("mariadb", new[] { "BUS_demo", "-e", statements }))
            {
                mariadb.WaitForExit();
                // A nonzero exit fails the test, so a failed delete or reload cannot pass
                // unnoticed.
                Assert.Equal(0, mariadb.ExitCode);
            }
        }

        [Fact]
        public void J1_PrintsEachRoute()
        {
            string output = RunMain();
            Assert.Contains("TUYEN  1\nBX06->BX07->BX14->BX15 Length = 10\n", output);
            Assert.Contains("TUYEN  3\nBX07->BX09->BX14 Length = 3.5\n", output);
            Assert.Contains("TUYEN  4\n tuyen khong co tram xe\n", output);
        }

        [Fact]
        public void J2_PrintsEveryPathWithItsRoutes()
        {
            string output = RunMain();
            Assert.Contains("BX06 0 BX06BX07BX14 length = 7 nodes: 3 \n"
                + " xuong tai tram BX06-> tram BX07 tuyen: 1, tram BX07-> tram BX14 tuyen: 1, \n", output);
            Assert.Contains("BX06 0 BX06BX07BX09BX14 length = 5.5 nodes: 4 \n"
                + " xuong tai tram BX06-> tram BX07 tuyen: 1,  xuong tai tram BX07-> tram BX09 tuyen: 3, tram BX09-> tram BX14 tuyen: 3, \n", output);
            Assert.Contains("BX06 0 BX06BX08BX09BX14 length = 4 nodes: 4 \n"
                + " xuong tai tram BX06-> tram BX08 tuyen: 2, tram BX08-> tram BX09 tuyen: 2, tram BX09-> tram BX14 tuyen: 2, \n", output);
            // Exactly three lines start this way, so no path beyond the three above is printed.
            Assert.Equal(3, Count(output, "BX06 0 "));
        }

        [Fact]
        public void J3_PrintsTheShortestPath()
        {
            string output = RunMain();
            Assert.Contains("result: Path BX06BX08BX09BX14 Length: 4 is the shortest way\n", output);
            // The shortest path has length 4, and the others have 7 and 5.5, so only one line may
            // name a shortest way.
            Assert.Equal(1, Count(output, "is the shortest way"));
        }

        [Fact]
        public void J4_PrintsThePathWithFewestStops()
        {
            string output = RunMain();
            Assert.Contains("result: Path BX06BX07BX14 number of node: 3 is the least bus stop way\n", output);
            // BX06BX07BX14 has 3 stops and the other two paths have 4, so there is no tie.
            Assert.Equal(1, Count(output, "is the least bus stop way"));
        }

        [Fact]
        public void J5_SaysSoWhenNoPathExists()
        {
            try
            {
                // With every segment and route detail removed, no path from start to target can be
                // found.
                Mariadb("DELETE FROM ROUTEDETAIL; DELETE FROM LINE;");
                string output = RunMain();
                Assert.Contains("not exist any result", output);
                Assert.DoesNotContain("result: Path", output);
            }
            finally
            {
                Mariadb("source BUS_demo.sql");
            }
        }
    }
}

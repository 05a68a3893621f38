/*
 * Builds small networks of cLine segments by hand to check how path summaries treat ties and how
 * each segment of a path picks its route. Segment attaches the given routes to a new segment in
 * argument order.
 */
using System.Collections.Generic;
using Xunit;

namespace Capstone.Tests
{
    /// <summary>
    /// The rules that the jobs rest on and that the sample network does not reach.
    /// </summary>
    public class RuleTests
    {
        static cLine Segment(int id, string source, string target, double length, params int[] routes)
        {
            cLine line = new cLine(id, source, target, length);
            foreach (int route in routes) line.addRoute(route);
            return line;
        }

        [Fact]
        public void SummariesKeepEveryTieAndDropWhatABetterPathBeats()
        {
            // From S to T, the path via C and D has length 0.5+0.5+2=3 and 4 stops, while the
            // paths via A and via B each have length 2 and 3 stops.
            List<cLine> lines = new List<cLine>
            {
                Segment(1, "S", "C", 0.5, 1), Segment(2, "C", "D", 0.5, 1), Segment(3, "D", "T", 2, 1),
                Segment(4, "S", "A", 1, 2), Segment(5, "A", "T", 1, 2),
                Segment(6, "S", "B", 1, 3), Segment(7, "B", "T", 1, 3),
            };
            List<cResult> res = new List<cResult>();
            Processing p = new Processing();
            // The search fills res with all three paths, and both summaries then read only that
            // list.
            p.viewfinder("S", "S", new List<cLine>(), "T", lines, res);

            Assert.Equal(3, res.Count);
            // Both tied paths get a line, and SCDT, beaten on length and stops, appears in neither
            // summary.
            Assert.Equal("result: Path SAT Length: 2 is the shortest way\n"
                + "result: Path SBT Length: 2 is the shortest way\n", p.showResult_shortest(res));
            Assert.Equal("result: Path SAT number of node: 3 is the least bus stop way\n"
                + "result: Path SBT number of node: 3 is the least bus stop way\n", p.showResult_least(res));
        }

        [Fact]
        public void EachSegmentTakesTheRouteItSharesWithItsNeighbour()
        {
            cResult path = new cResult();
            path.addLine(Segment(1, "S", "A", 1, 1, 2));
            path.addLine(Segment(2, "A", "B", 1, 3, 2));
            path.addLine(Segment(3, "B", "T", 1, 3));

            // S-A has routes 1 and 2 and A-B has 3 and 2, so both take their shared route 2; B-T
            // offers only 3, so a change is marked at B.
            Assert.Equal("\n xuong tai tram S-> tram A tuyen: 2, tram A-> tram B tuyen: 2, "
                + " xuong tai tram B-> tram T tuyen: 3, ", path.getnumber());

            cResult direct = new cResult();
            direct.addLine(Segment(4, "S", "T", 1, 2, 3));
            // A lone segment has no neighbour to share with and shows its first route, 2.
            Assert.Equal("\n xuong tai tram S-> tram T tuyen: 2, ", direct.getnumber());

            // An inner segment that no route takes shows route 0.
            cResult unserved = new cResult();
            unserved.addLine(Segment(5, "S", "A", 1, 1));
            // This segment has no routes at all.
            unserved.addLine(Segment(6, "A", "B", 1));
            unserved.addLine(Segment(7, "B", "T", 1, 1));
            Assert.Contains(" xuong tai tram A-> tram B tuyen: 0, ", unserved.getnumber());
        }
    }
}

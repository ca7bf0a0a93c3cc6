/*
 * Runs the ANTLR-generated GPX, KML and DXF parsers over small inline documents and walks each
 * tree with a listener. It checks that parsing raised no syntax errors and that the listener's
 * counts or coordinates match the document.
 */
using Antlr4.Runtime;
using Antlr4.Runtime.Tree;
using com.pritarix.parsers;
using MagDataLib;
using Xunit;

namespace MagDataLib.Tests
{
    public class ReaderTests
    {
        /// <summary>
        /// Two routes with 3 and 2 points, 5 in all. The first point carries an elevation and
        /// extensions, and the document holds a comment, an escaped ampersand and a grid extension.
        /// </summary>
        private const string Gpx = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<!-- two routes -->
<gpx version=""1.1"" creator=""planner"">
  <metadata><name>Block A &amp; B</name></metadata>
  <extensions><grid>Cartesian (X/Y)</grid></extensions>
  <rte>
    <name>Line 1</name>
    <rtept lat=""52.5"" lon=""-1.25""><ele>80</ele><extensions><speed>4</speed></extensions></rtept>
    <rtept lat=""52.6"" lon=""-1.26""/>
    <rtept lat=""52.7"" lon=""-1.27""/>
  </rte>
  <rte>
    <rtept lat=""53.5"" lon=""-2.25""/>
    <rtept lat=""53.6"" lon=""-2.26""/>
  </rte>
</gpx>
";

        /// <summary>
        /// Parses from the document rule and fails on any syntax error before a listener sees the
        /// tree.
        /// </summary>
        private static IParseTree ParseGpx(string text)
        {
            var parser = new GpxParser(new CommonTokenStream(new GpxLexer(new AntlrInputStream(text))));
            var tree = parser.document();
            Assert.Equal(0, parser.NumberOfSyntaxErrors);
            return tree;
        }

        [Fact]
        public void GpxDocumentListenerCountsRoutesAndRoutePoints()
        {
            var listener = new GpxDocumentListener();

            ParseTreeWalker.Default.Walk(listener, ParseGpx(Gpx));

            // IsCartesian comes out true for this document, whose grid extension reads Cartesian.
            Assert.Equal((2, 5, true), (listener.CountRtes, listener.CountRtePts, listener.IsCartesian));
        }

        [Fact]
        public void GpxRoutePointListenerReadsLatitudeAndLongitude()
        {
            var listener = new GpxRtePtListener();

            // lon comes before lat and an extra name attribute follows, yet both values come out
            // right, so attribute order does not matter.
            ParseTreeWalker.Default.Walk(listener, ParseGpx(@"<gpx version=""1.1""><rte><rtept lon=""-1.25"" lat=""52.5"" name=""A1""/></rte></gpx>"));

            Assert.Equal((52.5, -1.25), (listener.Latitude, listener.Longitude));
        }

        [Fact]
        public void KmlListenerCountsTheCoordinateTriples()
        {
            // Three coordinate triples split over two lines in one placemark and two more in a
            // placemark inside a folder, 5 in all.
            const string kml = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<kml xmlns=""http://www.opengis.net/kml/2.2"">
  <Document>
    <name>Survey lines</name>
    <Placemark>
      <name>Line 1</name>
      <LineString>
        <tessellate>1</tessellate>
        <coordinates>
          -1.25,52.5,0 -1.26,52.6,0
          -1.27,52.7,10.5
        </coordinates>
      </LineString>
    </Placemark>
    <Folder>
      <Placemark><LineString><coordinates>-2.25,53.5,0 -2.26,53.6,0</coordinates></LineString></Placemark>
    </Folder>
  </Document>
</kml>
";
            var parser = new KmlParser(new CommonTokenStream(new KmlLexer(new AntlrInputStream(kml))));
            var tree = parser.document();
            // Starting the counter at 99 shows that the walk sets it from the document rather than
            // adding to 99.
            var listener = new KmlParserStartRuleListener { CountCoordinates = 99 };

            ParseTreeWalker.Default.Walk(listener, tree);

            Assert.Equal(0, parser.NumberOfSyntaxErrors);
            Assert.Equal(5, listener.CountCoordinates);
        }

        [Fact]
        public void DxfListenerCountsPolylinesAndTheirVertices()
        {
            // Each DXF item is a group code line followed by its value line. The header and a LINE
            // entity come before the polylines and are not counted.
            var lines = new List<string> { "  0", "SECTION", "  2", "HEADER", "  9", "$ACADVER", "  1", "AC1009", "  0", "ENDSEC", "  0", "SECTION", "  2", "ENTITIES",
                "  0", "LINE", "  8", "Survey lines", " 10", "0.0", " 20", "0.0", " 11", "5.5", " 21", "1.5E+01" };
            // Two polylines of 3 and 2 vertices, 5 in all, each closed by SEQEND.
            foreach (var vertices in new[] { 3, 2 })
            {
                lines.AddRange(new[] { "  0", "POLYLINE", "  5", "1F", "100", "AcDbEntity", "  8", "0", " 66", "1" });
                for (var i = 0; i < vertices; i++)
                {
                    lines.AddRange(new[] { "  0", "VERTEX", "  8", "0", " 10", i + ".0", " 20", "-" + i + ".5" });
                }
                lines.AddRange(new[] { "  0", "SEQEND", "  8", "0" });
            }
            // A 999 group with an empty value sits between ENDSEC and EOF.
            lines.AddRange(new[] { "  0", "ENDSEC", "999", "", "  0", "EOF" });
            // Lines are joined with CRLF, and r is the start rule.
            var parser = new DxfParserRules(new CommonTokenStream(new DxfLexer(new AntlrInputStream(string.Join("\r\n", lines)))));
            var tree = parser.r();
            var listener = new DxfParserPritarixStartRuleListener();

            ParseTreeWalker.Default.Walk(listener, tree);

            Assert.Equal(0, parser.NumberOfSyntaxErrors);
            Assert.Equal((2, 5), (listener.CountPolylines, listener.CountVertices));
        }
    }
}

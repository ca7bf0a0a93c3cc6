/*
 * Tallies polylines and their vertices in a DXF parse tree. For each polyline node it runs a
 * separate walk of that subtree with a vertex-counting listener and adds the result.
 */
using com.pritarix.parsers;
using Antlr4.Runtime.Misc;
using static com.pritarix.parsers.DxfParserRules;
using Antlr4.Runtime.Tree;

namespace MagDataLib
{
    public class DxfParserPritarixStartRuleListener : DxfParserRulesBaseListener
    {
        int _countPolylines = 0;
        int _countVertices = 0;
        public int CountPolylines
        {
            get { return _countPolylines; }
            set { _countPolylines = value; }
        }
        public int CountVertices
        {
            get { return _countVertices; }
            set { _countVertices = value; }
        }

        public override void EnterPolyline([NotNull] PolylineContext context)
        {
            DxfParserPritarixPolylineListener listener = new DxfParserPritarixPolylineListener();
            ParseTreeWalker w = new ParseTreeWalker();
            w.Walk(listener, context);
            // Vertices reach this total only through the nested listener. The outer walk also
            // descends into the polyline, so an EnterVertex override here would count each vertex
            // twice.
            _countVertices += listener.CountVertices;
            CountPolylines += 1;
        }
    }
}

/*
 * Counts the vertex nodes in whatever subtree it is walked over. The start-rule listener walks one
 * of these over each polyline and adds the count to its total.
 */
using com.pritarix.parsers;
using Antlr4.Runtime.Misc;
using static com.pritarix.parsers.DxfParserRules;

namespace MagDataLib
{
    public class DxfParserPritarixPolylineListener : DxfParserRulesBaseListener
    {
        int _countVertices = 0;

        public int CountVertices
        {
            get { return _countVertices; }
            set { _countVertices = value; }
        }

        public override void EnterVertex([NotNull] VertexContext context)
        {
            _countVertices++;
        }
    }
}

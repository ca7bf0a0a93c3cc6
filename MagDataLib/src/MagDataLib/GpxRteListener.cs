/*
 * Counts route points in a route subtree, one per route-point element. Each point also gets a
 * nested coordinate walk, but the count rises whatever that walk finds.
 */
using com.pritarix.parsers;
using Antlr4.Runtime.Misc;
using static com.pritarix.parsers.GpxParser;
using Antlr4.Runtime.Tree;

namespace MagDataLib
{
    public class GpxRteListener : GpxParserBaseListener
    {
        int _countRtePts = 0;

        public int CountRtePts
        {
            get { return _countRtePts; }
            set { _countRtePts = value; }
        }

        public override void EnterRtePtElement([NotNull] RtePtElementContext context)
        {
            GpxRtePtListener listener = new GpxRtePtListener();
            ParseTreeWalker w = new ParseTreeWalker();
            w.Walk(listener, context);
            CountRtePts += 1;
        }
    }
}

/*
 * Summarises a GPX parse tree by counting routes and route points, and by recording whether any
 * extensions block carries the Cartesian marker. Each route node and each extensions node gets its
 * own nested walk with a dedicated listener, and that listener's result is merged into this one's
 * totals.
 */
using com.pritarix.parsers;
using Antlr4.Runtime.Misc;
using static com.pritarix.parsers.GpxParser;
using Antlr4.Runtime.Tree;

namespace MagDataLib
{
    public class GpxDocumentListener : GpxParserBaseListener
    {
        int _countRtes = 0;
        int _countRtePts = 0;
        bool mIsCartesian = false;

        public int CountRtes
        {
            get { return _countRtes; }
            set { _countRtes = value; }
        }
        public int CountRtePts
        {
            get { return _countRtePts; }
            set { _countRtePts = value; }
        }

        /// <summary>
        /// This is read-only, and only EnterExtensionsElement changes it.
        /// </summary>
        public bool IsCartesian { get => mIsCartesian; }


        public override void EnterRteElement([NotNull] RteElementContext context)
        {
            GpxRteListener listener = new GpxRteListener();
            ParseTreeWalker w = new ParseTreeWalker();
            w.Walk(listener, context);
            // Points are summed from the nested route walk and are not counted here, so a
            // route-point element outside any route element is not counted.
            _countRtePts += listener.CountRtePts;
            CountRtes += 1;
        }
        /// <summary>
        /// Any extensions element holding the marker sets the flag; later ones without it keep it.
        /// </summary>
        public override void EnterExtensionsElement([NotNull] ExtensionsElementContext context)
        {
            GpxExtensionListener listener = new GpxExtensionListener();
            ParseTreeWalker w = new ParseTreeWalker();
            w.Walk(listener, context);
            mIsCartesian |= listener.mIsCartesian;
        }

    }
}

/*
 * Counts coordinate lines in a KML parse tree. Counting happens only in EnterCoordinatesLine, and
 * every other rule, terminal and error callback is overridden with an empty body, so the walk
 * passes through them without effect. EnterDocument zeroes the total, which lets one instance be
 * reused across walks. Read CountCoordinates after the walk finishes.
 */
using com.pritarix.parsers;
using Antlr4.Runtime.Misc;
using static com.pritarix.parsers.KmlParser;

namespace MagDataLib
{
    public class KmlParserStartRuleListener : KmlParserBaseListener
    {
        /// <summary>
        /// Starts at 0 by default and is reset again on each document node.
        /// </summary>
        int _countCoordinates;

        public int CountCoordinates
        {
            get { return _countCoordinates; }
            set { _countCoordinates = value; }
        }

        public override void EnterDocument([NotNull] DocumentContext context)
        {
            _countCoordinates = 0;
        }
        /// <summary>
        /// Leaves the total in place, so it can still be read after the walk returns.
        /// </summary>
        public override void ExitDocument([NotNull] DocumentContext context)
        {
        }

        public override void EnterProlog([NotNull] PrologContext context)
        {
        }
        public override void ExitProlog([NotNull] PrologContext context)
        {
        }

        public override void EnterContent([NotNull] ContentContext context)
        {
        }
        public override void ExitContent([NotNull] ContentContext context)
        {
        }

        public override void EnterDocumentElement([NotNull] DocumentElementContext context)
        {
        }
        public override void ExitDocumentElement([NotNull] DocumentElementContext context)
        {
        }

        public override void EnterPlacemarkElement([NotNull] PlacemarkElementContext context)
        {
        }
        public override void ExitPlacemarkElement([NotNull] PlacemarkElementContext context)
        {
        }

        public override void EnterLineStringElement([NotNull] LineStringElementContext context)
        {
        }
        public override void ExitLineStringElement([NotNull] LineStringElementContext context)
        {
        }

        public override void EnterCoordinatesElement([NotNull] CoordinatesElementContext context)
        {
        }
        public override void ExitCoordinatesElement([NotNull] CoordinatesElementContext context)
        {
        }

        /// <summary>
        /// Each coordinates line adds one, however many lines a coordinates element holds, so three
        /// lines give 3.
        /// </summary>
        public override void EnterCoordinatesLine([NotNull] CoordinatesLineContext context)
        {
            // Children 0, 2 and 4 are read as x, y and z, so each line is expected to have at
            // least five children with the values at even positions. The texts are neither stored
            // nor parsed.
            var xValue = context.GetChild(0).GetText();
            var yValue = context.GetChild(2).GetText();
            var zValue = context.GetChild(4).GetText();
            _countCoordinates += 1;
        }
        public override void ExitCoordinatesLine([NotNull] CoordinatesLineContext context)
        {
        }

        /// <summary>
        /// Generic elements are passed through, so the walk still reaches coordinate lines nested
        /// at any depth below them.
        /// </summary>
        public override void EnterElement([NotNull] ElementContext context)
        {
        }
        public override void ExitElement([NotNull] ElementContext context)
        {
        }

        public override void EnterReference([NotNull] ReferenceContext context)
        {
        }
        public override void ExitReference([NotNull] ReferenceContext context)
        {
        }

        public override void EnterAttribute([NotNull] AttributeContext context)
        {
        }
        public override void ExitAttribute([NotNull] AttributeContext context)
        {
        }

        public override void EnterNameParsed([NotNull] NameParsedContext context)
        {
        }
        public override void ExitNameParsed([NotNull] NameParsedContext context)
        {
        }

        public override void EnterStringParsed([NotNull] StringParsedContext context)
        {
        }
        public override void ExitStringParsed([NotNull] StringParsedContext context)
        {
        }

        public override void EnterChardata([NotNull] ChardataContext context)
        {
        }
        public override void ExitChardata([NotNull] ChardataContext context)
        {
        }

        public override void EnterMisc([NotNull] MiscContext context)
        {
        }
        public override void ExitMisc([NotNull] MiscContext context)
        {
        }

        /// <summary>
        /// ParseTreeWalker calls this before each rule-specific Enter method, and because it is
        /// empty it adds nothing to the count.
        /// </summary>
        public override void EnterEveryRule([NotNull] Antlr4.Runtime.ParserRuleContext context)
        {
        }
        public override void ExitEveryRule([NotNull] Antlr4.Runtime.ParserRuleContext context)
        {
        }

        public override void VisitTerminal([NotNull] Antlr4.Runtime.Tree.ITerminalNode node)
        {
        }
        /// <summary>
        /// Error nodes add nothing, and only coordinatesLine nodes move the count.
        /// </summary>
        public override void VisitErrorNode([NotNull] Antlr4.Runtime.Tree.IErrorNode node)
        {
        }

    }
}

using System;

using IErrorNode = Antlr4.Runtime.Tree.IErrorNode;
using IToken = Antlr4.Runtime.IToken;
using ParserRuleContext = Antlr4.Runtime.ParserRuleContext;
using ITerminalNode = Antlr4.Runtime.Tree.ITerminalNode;

namespace com.pritarix.parsers
{

using Antlr4.Runtime.Misc;

/// <summary>
/// This class provides an empty implementation of <see cref="IKmlParserListener"/>,
/// which can be extended to create a listener which only needs to handle a subset
/// of the available methods.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.7.2")]
[CLSCompliant(false)]
public class KmlParserBaseListener : IKmlParserListener {

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterDocument([NotNull]KmlParser.DocumentContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitDocument([NotNull]KmlParser.DocumentContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterProlog([NotNull]KmlParser.PrologContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitProlog([NotNull]KmlParser.PrologContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterContent([NotNull]KmlParser.ContentContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitContent([NotNull]KmlParser.ContentContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterDocumentElement([NotNull]KmlParser.DocumentElementContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitDocumentElement([NotNull]KmlParser.DocumentElementContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterPlacemarkElement([NotNull]KmlParser.PlacemarkElementContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitPlacemarkElement([NotNull]KmlParser.PlacemarkElementContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterLineStringElement([NotNull]KmlParser.LineStringElementContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitLineStringElement([NotNull]KmlParser.LineStringElementContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterCoordinatesElement([NotNull]KmlParser.CoordinatesElementContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitCoordinatesElement([NotNull]KmlParser.CoordinatesElementContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterCoordinatesLine([NotNull]KmlParser.CoordinatesLineContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitCoordinatesLine([NotNull]KmlParser.CoordinatesLineContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterElement([NotNull]KmlParser.ElementContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitElement([NotNull]KmlParser.ElementContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterReference([NotNull]KmlParser.ReferenceContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitReference([NotNull]KmlParser.ReferenceContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterAttribute([NotNull]KmlParser.AttributeContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitAttribute([NotNull]KmlParser.AttributeContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterNameParsed([NotNull]KmlParser.NameParsedContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitNameParsed([NotNull]KmlParser.NameParsedContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterStringParsed([NotNull]KmlParser.StringParsedContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitStringParsed([NotNull]KmlParser.StringParsedContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterChardata([NotNull]KmlParser.ChardataContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitChardata([NotNull]KmlParser.ChardataContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterMisc([NotNull]KmlParser.MiscContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitMisc([NotNull]KmlParser.MiscContext context) { }

	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void EnterEveryRule([NotNull]ParserRuleContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void ExitEveryRule([NotNull]ParserRuleContext context) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void VisitTerminal([NotNull]ITerminalNode node) { }
	/// <summary>
	/// {@inheritDoc}
	/// <p/>
	/// The default implementation does nothing.
	/// </summary>
	public virtual void VisitErrorNode([NotNull]IErrorNode node) { }
}
} // namespace com.pritarix.parsers

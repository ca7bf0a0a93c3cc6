using System;

using IParseTreeListener = Antlr4.Runtime.Tree.IParseTreeListener;
using IToken = Antlr4.Runtime.IToken;

namespace com.pritarix.parsers
{

using Antlr4.Runtime.Misc;

/// <summary>
/// This interface defines a complete listener for a parse tree produced by
/// <see cref="DxfParserRules"/>.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.7.2")]
[CLSCompliant(false)]
public interface IDxfParserRulesListener : IParseTreeListener {
	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.r"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterR([NotNull] DxfParserRules.RContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.r"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitR([NotNull] DxfParserRules.RContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.polyline"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterPolyline([NotNull] DxfParserRules.PolylineContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.polyline"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitPolyline([NotNull] DxfParserRules.PolylineContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.anyProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAnyProp([NotNull] DxfParserRules.AnyPropContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.anyProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAnyProp([NotNull] DxfParserRules.AnyPropContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.vertex"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterVertex([NotNull] DxfParserRules.VertexContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.vertex"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitVertex([NotNull] DxfParserRules.VertexContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.floatProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterFloatProp([NotNull] DxfParserRules.FloatPropContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.floatProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitFloatProp([NotNull] DxfParserRules.FloatPropContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.integerProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterIntegerProp([NotNull] DxfParserRules.IntegerPropContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.integerProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitIntegerProp([NotNull] DxfParserRules.IntegerPropContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.objectProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterObjectProp([NotNull] DxfParserRules.ObjectPropContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.objectProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitObjectProp([NotNull] DxfParserRules.ObjectPropContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.idProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterIdProp([NotNull] DxfParserRules.IdPropContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.idProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitIdProp([NotNull] DxfParserRules.IdPropContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.eofProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterEofProp([NotNull] DxfParserRules.EofPropContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.eofProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitEofProp([NotNull] DxfParserRules.EofPropContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.attributeProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAttributeProp([NotNull] DxfParserRules.AttributePropContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.attributeProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAttributeProp([NotNull] DxfParserRules.AttributePropContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.lineProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterLineProp([NotNull] DxfParserRules.LinePropContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.lineProp"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitLineProp([NotNull] DxfParserRules.LinePropContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.polylineStart"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterPolylineStart([NotNull] DxfParserRules.PolylineStartContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.polylineStart"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitPolylineStart([NotNull] DxfParserRules.PolylineStartContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.vertexStart"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterVertexStart([NotNull] DxfParserRules.VertexStartContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.vertexStart"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitVertexStart([NotNull] DxfParserRules.VertexStartContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.sequenceEnd"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSequenceEnd([NotNull] DxfParserRules.SequenceEndContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.sequenceEnd"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSequenceEnd([NotNull] DxfParserRules.SequenceEndContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.integerLine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterIntegerLine([NotNull] DxfParserRules.IntegerLineContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.integerLine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitIntegerLine([NotNull] DxfParserRules.IntegerLineContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.floatLine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterFloatLine([NotNull] DxfParserRules.FloatLineContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.floatLine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitFloatLine([NotNull] DxfParserRules.FloatLineContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.idLine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterIdLine([NotNull] DxfParserRules.IdLineContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.idLine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitIdLine([NotNull] DxfParserRules.IdLineContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.attributeLine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAttributeLine([NotNull] DxfParserRules.AttributeLineContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.attributeLine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAttributeLine([NotNull] DxfParserRules.AttributeLineContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.anyOtherLine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAnyOtherLine([NotNull] DxfParserRules.AnyOtherLineContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.anyOtherLine"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAnyOtherLine([NotNull] DxfParserRules.AnyOtherLineContext context);

	/// <summary>
	/// Enter a parse tree produced by <see cref="DxfParserRules.eofTag"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterEofTag([NotNull] DxfParserRules.EofTagContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="DxfParserRules.eofTag"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitEofTag([NotNull] DxfParserRules.EofTagContext context);
}
} // namespace com.pritarix.parsers

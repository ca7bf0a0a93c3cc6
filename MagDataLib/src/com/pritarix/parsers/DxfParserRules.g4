/*
 * The parser of ASCII DXF files: pairs of a group-code line and a value line. POLYLINE
 * entities are taken with their VERTEX entries up to SEQEND; every other pair is a
 * property of its own, up to the closing EOF.
 */
parser grammar DxfParserRules;

options { tokenVocab=DxfLexer; }

r : (polyline | anyProp)* eofProp EOF ;

polyline : polylineStart anyProp* vertex* sequenceEnd ;

anyProp : floatProp | integerProp | objectProp | idProp | attributeProp | lineProp ;

vertex : vertexStart anyProp* ;

floatProp : integerLine floatLine ;

integerProp : integerLine integerLine ;

objectProp : integerLine OBJECT NEWLINE ;

idProp : integerLine idLine ;

eofProp : integerLine eofTag ;

attributeProp : integerLine attributeLine ;

lineProp : integerLine anyOtherLine ;

polylineStart : integerLine POLYLINE NEWLINE ;

vertexStart : integerLine VERTEX NEWLINE ;

sequenceEnd : integerLine SEQEND NEWLINE ;

integerLine : INTEGER NEWLINE ;

floatLine : FLOAT NEWLINE ;

idLine : ID NEWLINE ;

attributeLine : TEXT NEWLINE ;

anyOtherLine : NEWLINE ;

eofTag : EOF_TAG NEWLINE? ;

/*
 * The parser of KML files: XML, with rules of their own for the Document, Placemark,
 * LineString and coordinates elements, which nest as in a KML file, and for each x,y,z
 * triple of the coordinates.
 */
parser grammar KmlParser;

options { tokenVocab=KmlLexer; }

document : prolog? misc* element misc* ;

prolog : XMLDeclOpen attribute* SPECIAL_CLOSE ;

content : chardata? ((element | reference | CDATA | PI | COMMENT) chardata?)* ;

documentElement : '<' DocumentName attribute* '>' content '<' '/' DocumentName '>' ;

placemarkElement : '<' PlacemarkName attribute* '>' content '<' '/' PlacemarkName '>' ;

lineStringElement : '<' LineStringName attribute* '>' content '<' '/' LineStringName '>' ;

coordinatesElement : CoordinatesOpen coordinatesLine* CoordinatesClose ;

coordinatesLine : NUMBER ',' NUMBER ',' NUMBER ;

element : '<' Name attribute* '>' content '<' '/' Name '>'
        | '<' Name attribute* '/>'
        | documentElement
        | placemarkElement
        | lineStringElement
        | coordinatesElement
        ;

reference : EntityRef | CharRef ;

attribute : nameParsed '=' stringParsed ;

nameParsed : Name ;

stringParsed : STRING ;

chardata : TEXT | SEA_WS ;

misc : COMMENT | PI | SEA_WS ;

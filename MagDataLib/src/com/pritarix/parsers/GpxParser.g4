/*
 * The parser of GPX files: XML, with rules of their own for the route (rte), route point
 * (rtept), extensions and class elements.
 */
parser grammar GpxParser;

options { tokenVocab=GpxLexer; }

document : prolog? misc* element misc* ;

prolog : XMLDeclOpen attribute* SPECIAL_CLOSE ;

content : chardata? ((element | reference | CDATA | PI | COMMENT) chardata?)* ;

rtePtElement : '<' RtePtName attribute* '>' content '<' '/' RtePtName '>'
             | '<' RtePtName attribute* '/>'
             ;

rteElement : '<' RteName attribute* '>' rteContent '<' '/' RteName '>'
           | '<' RteName attribute* '/>'
           ;

extensionsElement : '<' ExtensionsName attribute* '>' content '<' '/' ExtensionsName '>' ;

classElement : '<' ClassName attribute* '>' content '<' '/' ClassName '>' ;

element : '<' Name attribute* '>' content '<' '/' Name '>'
        | '<' Name attribute* '/>'
        | rteElement
        | extensionsElement
        | classElement
        ;

rteContent : chardata? ((element | rtePtElement | reference | CDATA | PI | COMMENT) chardata?)* ;

reference : EntityRef | CharRef ;

attribute : nameParsed '=' stringParsed ;

nameParsed : Name ;

stringParsed : STRING ;

chardata : TEXT | SEA_WS ;

misc : COMMENT | PI | SEA_WS ;

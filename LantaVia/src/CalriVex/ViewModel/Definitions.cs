/*
 * Holds two fixed HTML strings as constants: a full page whose embedded style sheet defines one
 * class per text style, and a fragment of marked-up sample lines. Nothing here builds, fills or
 * changes them, so any user of Definitions reads them as written. Both lay out fourteen rows: the
 * page as one paragraph per row, and the fragment as spans separated by br tags.
 */
namespace CalriVex.ViewModel
{
    /// <summary>
    /// Only constants live here, with no state or methods, so both strings are compile-time values.
    /// </summary>
    public static class Definitions
    {
        /// <summary>
        /// Full page on a black background. The large classes (cdu_1st, cdu_last, cdu_LW and the
        /// coloured cdu_LM, cdu_LB, cdu_LG) use 28px text with 2px letter spacing. cdu_SW uses 20px
        /// with 6px spacing and a 1px left margin. Apart from that, the classes differ only in
        /// colour and top padding: 12px for the first row, 10px for the last, 2px for large rows
        /// and 8px for small rows. Because line-height is 0px, row spacing rests on padding and
        /// paragraph margins rather than on the text height.
        /// </summary>
        public const string HtmlTextTpl = @"<!DOCTYPE html>
<html>
<head>
<style>
body {background-color: black;}
.cdu_1st   {
    font-family: 'Gartevo CDU737';
    font-size: 28px;
    letter-spacing: 2px;
    line-height: 0px;
    padding-left: 4px;
    padding-top: 12px;
    color: white;
}
.cdu_last   {
    font-family: 'Gartevo CDU737';
    font-size: 28px;
    letter-spacing: 2px;
    line-height: 0px;
    padding-left: 4px;
    padding-top: 10px;
    color: white;
}
.cdu_LW   {
    font-family: 'Gartevo CDU737';
    font-size: 28px;
    letter-spacing: 2px;
    line-height: 0px;
    padding-left: 4px;
    padding-top: 2px;
    color: white;
}
.cdu_LM   {
    font-family: 'Gartevo CDU737';
    font-size: 28px;
    letter-spacing: 2px;
    line-height: 0px;
    padding-left: 4px;
    padding-top: 2px;
    color: magenta;
}
.cdu_LB   {
    font-family: 'Gartevo CDU737';
    font-size: 28px;
    letter-spacing: 2px;
    line-height: 0px;
    padding-left: 4px;
    padding-top: 2px;
    color: blue;
}
.cdu_LG   {
    font-family: 'Gartevo CDU737';
    font-size: 28px;
    letter-spacing: 2px;
    line-height: 0px;
    padding-left: 4px;
    padding-top: 2px;
    color: lawngreen;
}
.cdu_SW   {
    font-family: 'Gartevo CDU737';
    font-size: 20px;
    letter-spacing: 6px;
    margin-left:1px;
    line-height: 0px;
    padding-left: 4px;
    padding-top: 8px;
    color: white;
}
</style>
</head>
<body>
<p class='cdu_1st'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
<p class='cdu_SW'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
<p class='cdu_LW'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
<p class='cdu_SW'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
<p class='cdu_LW'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
<p class='cdu_SW'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
<p class='cdu_LW'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
<p class='cdu_SW'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
<p class='cdu_LW'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
<p class='cdu_SW'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
<p class='cdu_LW'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
<p class='cdu_SW'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
<p class='cdu_LW'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
<p class='cdu_SW'>B737-800&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;OrbitXP</p>
</body>
</html>";

        /// <summary>
        /// Sample screen body written with the custom tags lh, lwi, sw, lw and lm instead of CSS
        /// classes, with br starting each new row. Blanks are written as &amp;nbsp; so that runs of
        /// spaces survive HTML whitespace collapsing and the columns line up. The rows are a title
        /// row, a header row, six small/large label-value pairs, a small separator row, and a last
        /// row mixing large, small and lm spans, where &amp;lt; and &amp;gt; show angle brackets as
        /// text.
        /// </summary>
        public const string htmlExampleLines =
            @"<lwi>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<lh>DSPY</lh><lwi>&nbsp;&nbsp;</lwi><lh>MSG</lh><lwi>&nbsp;&nbsp;</lwi><lh>OFST</lh><lwi>&nbsp;&nbsp;</lwi>
<lwi>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;REF&nbsp;NAV&nbspDATA&nbsp;&nbsp;</lwi>
<br><sw>&nbsp;IDENT&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;FREQ</sw>
<br><lw>FMC&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;117.90</lw>
<br><sw>&nbsp;IDENT&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;FREQ</sw>
<br><lw>FMC&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;117.90</lw>
<br><sw>&nbsp;IDENT&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;FREQ</sw>
<br><lw>FMC&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;117.90</lw>
<br><sw>&nbsp;IDENT&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;FREQ</sw>
<br><lw>FMC&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;117.90</lw>
<br><sw>&nbsp;IDENT&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;FREQ</sw>
<br><lw>FMC&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;117.90</lw>
<br><sw>&nbsp;IDENT&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;FREQ</sw>
<br><lw>FMC&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;117.90</lw>
<br><sw>-------------VOR/DME&nbsp;NAV</sw>
<br><lw>&lt;INDEX&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</lw><sw>OFF&lt;&gt;</sw><lm>ON</lm><lw>&gt;</lw>";
    }
}

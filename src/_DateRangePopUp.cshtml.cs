/*
 * Renders a modal dialog with a single text input wired to a jQuery daterangepicker, plus a button
 * that opens a report URL for the chosen range. ExecuteAsync writes the script block first and the
 * markup after it. The script reads the page-level variable datePaginatorSelectedDate, so that
 * variable must be defined before this script runs, and it uses that value to seed a default
 * seven-day range. Localized strings from the resource class are spliced into the JavaScript as
 * string literals. The applied range lives in the closure variables Fstart and Fend, which the
 * #gen button handler reads when it builds the report URL.
 */
#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Views_Work__DateRangePopUp), @"mvc.1.0.view", @"/Views/Work/_DateRangePopUp.cshtml")]

namespace AspNetCoreGeneratedDocument
{
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using rPlanControl;
    using rPlanControl.dal.Models;

    /// <summary>
    /// View bound to dynamic. Nothing in it reads Model; its output depends only on the resource
    /// strings and on client-side state.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/_DateRangePopUp.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Work__DateRangePopUp : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the output strictly in sequence. No step awaits, which is why warning 1998 is
        /// suppressed around the method.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // The default range runs from the selected day to seven days later, and setDate rolls
            // over month ends, so the 28th of a 30-day month ends on the 5th of the next month.
            // The outer start and end are never reassigned, because the apply callback's
            // parameters shadow them. Clicking an input therefore always writes the default range
            // into it. Fstart and Fend keep whatever range was applied last.
            WriteLiteral(@"<script>
    $(function () {
        moment.locale('es');

        var startDate = new Date(datePaginatorSelectedDate);
        var endDate = new Date(datePaginatorSelectedDate);
        endDate.setDate(endDate.getDate() + 7);

        var start = moment(startDate);
        var end = moment(endDate);
        var inputID = """";
        var Fstart = start.format('DD/MM/YYYY');
        var Fend = end.format('DD/MM/YYYY');
        $("".reportrange1"").click(function () {
            inputID = $(this).attr('id');

            $(""#"" + inputID).val(start.format('DD/MM/YYYY') + ' - ' + end.format('DD/MM/YYYY'));
        });

        $('.reportrange1').daterangepicker({
            autoUpdateInput: false,
            format: 'DD/MM/YYYY',

            startDate: start,
            minDate: moment().subtract(20, 'year'),
            maxDate: moment().add(20, ""year""),
            endDate: end,
        ");
            // With autoUpdateInput false the plugin never fills the input itself. Only the click
            // handler and the apply callback write its text. minDate and maxDate sit twenty years
            // either side of the current moment.
            WriteLiteral(@"    showDropdowns: true,
            ranges: {
                '");
            // Each Write HTML-encodes the resource label and places it between single quotes,
            // where it becomes the key of a preset range shown in the picker's list.
            Write(rPlanControl.MultiLanguageResources.Resource.monthPrevious);
            // Preset for the previous month: from its first day to its last day, relative to today
            // rather than to datePaginatorSelectedDate.
            WriteLiteral("\': [moment().subtract(1, \'month\').startOf(\'month\'), moment().subtract(1, \'month\').endOf(\'month\')],\r\n                \'");
            Write(rPlanControl.MultiLanguageResources.Resource.weekPrevious);
            // Week presets use startOf and endOf on 'weeks', so their boundaries follow the moment
            // locale set at the top of the script.
            WriteLiteral("\': [moment().subtract(1, \'weeks\').startOf(\'weeks\'), moment().subtract(1, \'weeks\').endOf(\'weeks\')],\r\n                \'");
            Write(rPlanControl.MultiLanguageResources.Resource.monthCurrent);
            WriteLiteral("\': [moment().startOf(\'month\'), moment().endOf(\'month\')],\r\n                \'");
            Write(rPlanControl.MultiLanguageResources.Resource.weekCurrent);
            WriteLiteral("\': [moment().startOf(\'weeks\'), moment().endOf(\'weeks\')],\r\n                \'");
            Write(rPlanControl.MultiLanguageResources.Resource.weekNext);
            WriteLiteral("\': [moment().add(1, \'weeks\').startOf(\'weeks\'), moment().add(1, \'weeks\').endOf(\'weeks\')],\r\n                \'");
            Write(rPlanControl.MultiLanguageResources.Resource.monthNext);
            WriteLiteral(@"': [moment().add(1, 'month').startOf('month'), moment().add(1, 'month').endOf('month')],
            },
            locale: {
                applyLabel: '");
            // applyLabel is HTML-encoded by Write. cancelLabel, by contrast, goes through Html.Raw
            // and is written unencoded between double quotes.
            Write(rPlanControl.MultiLanguageResources.Resource.accept);
            WriteLiteral("\',\r\n                cancelLabel: \"");
            Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.cancel));
            WriteLiteral("\",\r\n                fromLabel: \'");
            Write(rPlanControl.MultiLanguageResources.Resource.from);
            WriteLiteral(@"',
                language: 'ca',
                toLabel: '");
            Write(rPlanControl.MultiLanguageResources.Resource.to);
            WriteLiteral("\',\r\n                customRangeLabel: \'");
            Write(rPlanControl.MultiLanguageResources.Resource.custom);
            WriteLiteral(@"',
                format: ""DD/MM/YYYY"",
                firstDay: 1,
                monthNames: [""");
            // The twelve names are written January first, so index 0 of the array is January.
            Write(rPlanControl.MultiLanguageResources.Resource.january);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.february);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.march);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.april);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.may);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.june);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.july);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.august);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.september);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.october);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.november);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.december);
            WriteLiteral("\"],\r\n                daysOfWeek: [\"");
            // The daysOfWeek array starts with Sunday. firstDay: 1 makes the calendar grid begin
            // on Monday, and the plugin rotates this array to match.
            Write(rPlanControl.MultiLanguageResources.Resource.sun);
            WriteLiteral("\",\"");
            Write(rPlanControl.MultiLanguageResources.Resource.mon);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.tue);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.wed);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.thu);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.fri);
            WriteLiteral("\", \"");
            Write(rPlanControl.MultiLanguageResources.Resource.sat);
            // The apply callback writes the range into whichever input was clicked last (inputID)
            // and stores both ends as DD/MM/YYYY. The #gen handler puts those strings into the
            // query string unchanged, slashes included, and then hides #visitas_modal_dialog after
            // it has assigned the new location.
            WriteLiteral(@"""]
            }
        }, function (start, end) {
            $(""#"" + inputID).val(start.format('DD/MM/YYYY') + ' - ' + end.format('DD/MM/YYYY'));
            Fstart = start.format('DD/MM/YYYY');
            Fend = end.format('DD/MM/YYYY');
        });

        $(""#gen"").click(function () {
            window.location.href = ""/Report/ReportGen?st="" + Fstart + ""&end="" + Fend;
            $('#visitas_modal_dialog').modal('hide');
        });
    });
</script>

<div class=""modal-dialog"" style=""margin-top:10%"">
    <div class=""modal-content"">
        <div class=""modal-header"" style=""margin: 0 0 20px 0 !important;"">
            <button type=""button"" class=""close cls_modal_close"" data-dismiss=""modal"">&times;</button>
            <h4 class=""modal-title"">");
            // Localized dialog title.
            Write(rPlanControl.MultiLanguageResources.Resource.date);
            WriteLiteral(@"</h4>
        </div>
        <div class=""row"">
            <div class=""col-sm-12"">
                <div class=""form-group"">

                    <div class=""input-group listform"">
                        <input class=""pull-right form-control reportrange1"" id=""fecha"" type=""text"" name=""fecha""");
            // Writes an empty value attribute, since zero value parts are passed, so the input
            // starts blank until it is clicked.
            BeginWriteAttribute("value", " value=\"", 3696, "\"", 3704, 0);
            EndWriteAttribute();
            // The data-mask pattern matches the "DD/MM/YYYY - DD/MM/YYYY" text that the script
            // writes into this input.
            WriteLiteral(" data-mask=\"99/99/9999 - 99/99/9999\" />\r\n                    </div>\r\n\r\n                    <br><br>\r\n                    <button type=\"button\" class=\"btn btn-primary waves-effect waves-light\" id=\"gen\">");
            Write(rPlanControl.MultiLanguageResources.Resource.okay);
            WriteLiteral("</button>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are set by the view activator before ExecuteAsync runs.
        /// Html is the only one this view uses, for Html.Raw on the cancel label.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591

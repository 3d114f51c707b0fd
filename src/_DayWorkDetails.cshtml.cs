/*
 * Renders the detail panel for one work on one day. The output is a hidden WorkId, a script block
 * that wires the panel's buttons, a hidden NoteId, and a form holding the contractor tree, the day
 * note and the worker panel. The script collects every worker row into one object and posts it to
 * /Work/SaveDayWork. It also reloads the contractor tree or the whole #dayWorksPanel through AJAX,
 * and deletes the day plan. Each handler parses the page's #DateStr field as MM-DD-YYYY and sends
 * it as YYYY-MM-DD. The form runs through FormTagHelper and RenderAtEndOfFormTagHelper inside a
 * tag-helper scope, so its body executes as a delegate when the runner processes them.
 */
#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Views_Work__DayWorkDetails), @"mvc.1.0.view", @"/Views/Work/_DayWorkDetails.cshtml")]

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Routing;
    using rPlanControl;
    using rPlanControl.dal.Models;

    /// <summary>
    /// Typed to DayWorksVM, so the Html helpers below bind expressions such as m.Work.WorkId and
    /// m.Note.Notes to Model.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/_DayWorkDetails.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Work__DayWorkDetails : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<rPlanControl.dal.Models.DayWorksVM>
    {
        /// <summary>
        /// Static attribute shared by every instance. It is added to the form's execution context
        /// so the rendered form gets id="work-details-form".
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("id", new global::Microsoft.AspNetCore.Html.HtmlString("work-details-form"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
#pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
#pragma warning restore 0169
        /// <summary>
        /// Holds the context of the tag-helper element currently being rendered. Begin sets it
        /// before the form and End restores it afterwards.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        /// <summary>
        /// Backing field for the lazily created scope manager below. It stays null until the first
        /// tag-helper element is rendered.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Built on first use with this page's StartTagHelperWritingScope and
        /// EndTagHelperWritingScope. Tag-helper content is therefore written into a buffer rather
        /// than straight to the response.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// Filled by CreateTagHelper just before the runner executes the form element, then added
        /// to the current context.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes, in order, the hidden WorkId, the script, the hidden NoteId and the form. The
        /// form's inner markup exists only as the delegate passed to Begin, and it runs later
        /// during SetOutputContentAsync.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            WriteLiteral("\r\n");
            WriteLiteral("\r\n");


// The explicit id overrides the default Work_WorkId, so the script can read the value as #WorkId.
// The field's name stays Work.WorkId, taken from the expression.
Write(Html.HiddenFor(m => m.Work.WorkId,
                                    new {id = "WorkId" }
                ));

            // #btnEditWork first posts the raw WorkId to /Common/EncryptId. Only when that
            // response arrives does it navigate to the AddEditWork URL from Url.Action, passing
            // the returned text as the s parameter.
            WriteLiteral("\r\n\r\n<style>\r\n    .button:hover {\r\n        color: #FFAA00;\r\n    }\r\n</style>\r\n\r\n<script>\r\n    $(function () {\r\n\r\n        var contractors = [];\r\n\r\n        $(\'#btnEditWork\').click(function () {\r\n            var wid = $(\'#WorkId\').val();\r\n\r\n            $.post(\"/Common/EncryptId\", { \"id\": wid }, function (encId) {\r\n                window.location.href = \'");
            Write(Url.Action("AddEditWork", "Work"));
            // For each tr.day-workworker-row the save handler reads the row's data-dwpid,
            // data-worker and data-id attributes. It also reads the two checkboxes, found by id
            // inside that row, and the notes. The planDate conversion turns text such as
            // 03-15-YYYY into YYYY-03-15.
            WriteLiteral(@"' + '?s=' + encId;
            });
        });



        $('#btnSaveDayWork').click(function () {

            $('#app_mask').fadeIn();
            var workers = [];
            var workId = $('#WorkId').val();
            var pd = $('#DateStr').val();

            $('tr.day-workworker-row').each(function (index) {
                var worker = {};
                worker.workId = workId;

                //worker.planDate = moment(pd, 'MM-DD-YYYY').format('DD-MM-YYYY'); //to convert to C#

                worker.planDate = moment($(""#DateStr"").val(), 'MM-DD-YYYY').format(""YYYY-MM-DD"");                     //moment(pd, 'MM-DD-YYYY');
                worker.dayWorkPlanId = $(this).data('dwpid');
                worker.workerId = $(this).data('worker');
                worker.workWorkerId = $(this).data('id');
                worker.planned = $(this).find('#dww-planned').is(':checked');
                worker.assistStatus = $(this).find('#dww-assist').is(':checked');
                work");
            // A multi-select with nothing chosen gives null, which is sent as an empty string.
            // Otherwise the chosen values are joined with commas, so selections 4 and 9 become
            // "4,9".
            WriteLiteral(@"er.workerNote = $(this).find('.dww-notes').val();
                var cats = $(this).find('.CategoryDD').val();
                worker.categories = (cats != null) ? cats.join(',') : '';
                var machines = $(this).find('.MachineDD').val();
                worker.machines = (machines != null) ? machines.join(',') : '';
                worker.assistedBy = $(this).find(""#dww-assistby"").val();

                workers.push(worker);
            });

            var con = $(""#contraId"").val();
            var note = {};
            note.noteId = $(""#Note_NoteId"").val();

            var data = {};
            data.workers = workers;
            data.workId = workId;
            data.contractors = con;
            data.unplanContractors = $(""#unPlanContractors"").val();
            data.newContractors = $(""#newContractors"").val();
           // data.dateStr = moment(pd, 'MM-DD-YYYY').format('DD-MM-YYYY');

            var dd = moment($(""#DateStr"").val(), 'MM-DD-YYYY').format(""YYYY-MM-");
            // JSON.parse(JSON.stringify(data)) produces a plain copy without undefined-valued
            // properties, which jQuery then form-encodes as nested keys such as
            // workers[0][workId]. Both the success and error paths hide the mask and clear the
            // global WorkWorkersList2Changed flag.
            WriteLiteral(@"DD""); // moment(pd, 'MM-DD-YYYY');
            data.dateStr = dd;
            data.note = note;
            data.notes = $(""#dayNote"").val();

            $.ajax({
                method: 'POST',
                url: '/Work/SaveDayWork/',
                data: JSON.parse(JSON.stringify(data)),
                success: function (result) {
                    $('#app_mask').fadeOut();
                    WorkWorkersList2Changed = false;
                },
                error: function () {
                    $('#app_mask').fadeOut();
                    swal(
                        {
                            title: """);
            // The title, text and button label go through Html.Raw into double-quoted JavaScript
            // strings, so they are written without HTML encoding.
            Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.error));
            WriteLiteral("\",\r\n                            text: \"");
            Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.unsavedData));
            WriteLiteral("\",\r\n                            type: \'error\',\r\n                            confirmButtonClass: \'btn-default waves-effect waves-light\',\r\n                            confirmButtonText: \"");
            Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.okay));
            // #assign posts to DayWorksContractorsFilter with assigned=true and replaces only
            // #divContractorTree, highlighting #assign. The underline swap runs straight away,
            // before the response arrives, while the colour change and fadeOut wait for the
            // response.
            WriteLiteral("\",\r\n                        }\r\n                    );\r\n\r\n                    WorkWorkersList2Changed = false;\r\n                }\r\n            });\r\n        });\r\n\r\n\r\n        $(\"#assign\").click(function () {\r\n\r\n            $(\'#app_mask\').fadeIn();\r\n            var workid = $(\"#WorkId\").val();\r\n            var pd = $(\'#DateStr\').val();\r\n            var d = moment($(\"#DateStr\").val(), \'MM-DD-YYYY\').format(\"YYYY-MM-DD\");                         // moment(pd, \'MM-DD-YYYY\').format(\'DD-MM-YYYY\');\r\n            //var x = $(\'#SelectedCID\').val();\r\n\r\n            $.post(\"/Work/DayWorksContractorsFilter?dateStr=\" + d + \"&workId=\" + workid + \"&assigned=true\", function (result) {\r\n\r\n                $(\"#divContractorTree\").html(result);\r\n                $(\".cf\").css(\"color\", \"\");\r\n                $(\"#assign\").css(\"color\", \"#ffaa00\");\r\n                $(\'#app_mask\').fadeOut();\r\n            });\r\n            $(\'#assign\')[0].style.textDecoration = \'underline\';\r\n            $(\'#todas\')[0].style.textDecoration = \'none\';\r\n        });\r\n\r\n  ");
            // #todas does a GET on /Work/DayWorks with assigned=false and replaces the whole
            // #dayWorksPanel. pushState shortens the address to /Work/DayWorks without query
            // parameters. The styling runs after the replacement, so it acts on the #todas and
            // #assign elements contained in the new HTML.
            WriteLiteral(@"      $(""#todas"").click(function () {

            $('#app_mask').fadeIn();

            var pd = $('#DateStr').val();
            //var d = moment(pd, 'MM-DD-YYYY').format('DD-MM-YYYY');

            var d = moment($(""#DateStr"").val(), 'MM-DD-YYYY').format(""YYYY-MM-DD"");

            $.get(""/Work/DayWorks?date="" + d + ""&workId="" + $(""#WorkId"").val() + ""&assigned=false"", function (view) {

                window.history.pushState("""", """", ""/Work/DayWorks"");

                $('#dayWorksPanel').html(view);
                $("".cf"").css(""color"", """");
                $(""#todas"").css(""color"", ""#ffaa00"");
                $('#todas')[0].style.textDecoration = 'underline';
                $('#assign')[0].style.textDecoration = 'none';
                $('#app_mask').fadeOut();
            });
        });



        $('#btnUnplanDayWork').click(function () {

            $('#app_mask').fadeIn();

            var workId = $('#WorkId').val();
            var pd = $('#DateStr').val();
            var plan");
            // The unplan handler posts workId and planDate to /Work/DeleteDayPlan and shows a
            // message. It then reloads /Work/DayWorks for the same date, passing no workId.
            // JSON.parse(JSON.stringify(d1)) on a string gives back that same string.
            WriteLiteral(@"Date = moment($(""#DateStr"").val(), 'MM-DD-YYYY').format(""YYYY-MM-DD"");

            $.post(""/Work/DeleteDayPlan"", { ""workId"": workId, ""planDate"": planDate }, function (result) {
                $('#app_mask').fadeOut();
                swal(""");
            Write(Html.Raw(rPlanControl.MultiLanguageResources.Resource.notPlannedCorrectly));
            WriteLiteral("\");\r\n\r\n                var d1 = moment($(\"#DateStr\").val(), \'MM-DD-YYYY\').format(\"YYYY-MM-DD\");\r\n\r\n                $.get(\"/Work/DayWorks?date=\" + JSON.parse(JSON.stringify(d1)), function (view) {\r\n\r\n                    window.history.pushState(\"\", \"\", \"/Work/DayWorks\");\r\n\r\n                    $(\'#dayWorksPanel\').html(view);\r\n                    $(\'#app_mask\').fadeOut();\r\n                });\r\n            });\r\n\r\n        });\r\n\r\n    });\r\n</script>\r\n\r\n");
// With the default id, Note.NoteId renders as Note_NoteId, the selector the save handler reads.
Write(Html.HiddenFor(model=>model.Note.NoteId));

            WriteLiteral("\r\n\r\n");
            // Opens a tag-helper scope for the form element. The async lambda is its body and is
            // not executed here.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "50d88b228d0b03c4a1a58c44ffdf9ba97bbbd2f4ab435c7ad6636961a0d9afac11876", async() => {
                WriteLiteral("\r\n\r\n    <div class=\"row\" style=\"margin-bottom: 5px !important;margin-top: 5px !important;\">\r\n        <!--Contractors-->\r\n        <div class=\"col-md-3 p-l-0\">\r\n            <div class=\"card card-box m-l-0 m-r-0\">\r\n                <div class=\"panel-border panel-warning\">\r\n\r\n                    <div class=\"panel-heading \">\r\n                        <div>\r\n\r\n\r\n");
 // The add-contractor button is rendered only when Model.Work is not null. The rest of the form is
 // rendered either way.
 if (Model.Work != null) {
                WriteLiteral("                                <ol class=\"breadcrumbNew pull-right\">\r\n                                    <li class=\"icon-list-demo\">\r\n                                        <a id=\"btnAddWorkContractor\" class=\"button iconAnimation btnAdd\" style=\"line-height:25px;\" data-type=\"M\"><i class=\"fa fa-plus\"></i></a>\r\n                                    </li>\r\n                                </ol>\r\n");
}

                WriteLiteral("                            <h4 class=\"panel-title\">\r\n                                ");
Write(rPlanControl.MultiLanguageResources.Resource.contractor);

                WriteLiteral("\r\n                                &nbsp; &nbsp; &nbsp; <button type=\"button\" id=\"assign\" class=\"button cf\" style=\"color:#ffaa00\">");
Write(rPlanControl.MultiLanguageResources.Resource.lblPlanned);

                WriteLiteral("</button> / <button type=\"button\" class=\"button cf\"");
                // Writes an empty href attribute on the #todas button, since zero value parts are
                // passed.
                BeginWriteAttribute("href", " href=\"", 8002, "\"", 8009, 0);
                EndWriteAttribute();
                WriteLiteral(" id=\"todas\">");
Write(rPlanControl.MultiLanguageResources.Resource.lblAll);

                WriteLiteral("</button> &nbsp; &nbsp; &nbsp;\r\n                            </h4>\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"panel-body\" id=\"divContractorTree\" style=\"height:210px;overflow-y:auto;\">\r\n                        ");
// Renders _ContractorsTreeView2 inline with this view's model. The #assign handler later replaces
// the contents of this container.
Write(Html.Partial("_ContractorsTreeView2"));

                WriteLiteral("\r\n                        <input type=\"hidden\" id=\"workersFiltertype\" value=\"1\" />\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"card card-box m-r-0 m-l-0\" style=\"margin-top:15px;\">\r\n                <div class=\"panel panel-border panel-warning\">\r\n                    <div class=\"panel-heading\">\r\n                        <h2 class=\"panel-title\">");
Write(rPlanControl.MultiLanguageResources.Resource.notes);

                WriteLiteral("</h2>\r\n                    </div>\r\n                    <div class=\"panel-body\" style=\"height:200px;overflow-y:auto;\">\r\n                        ");
// As with WorkId, the id override gives the script #dayNote, while the posted name stays
// Note.Notes.
Write(Html.TextAreaFor(m => m.Note.Notes, new { @class = "form-control", rows = 9, id = "dayNote" }));

                WriteLiteral(@"
                    </div>
                </div>
            </div>
        </div>

        <!--Workers-->
        <div class=""col-md-9 p-r-0"">
            <div class=""card card-box m-r-0 m-l--5"">
                <div class=""panel-border panel-warning"">
                    <div class=""panel-heading"">
                        <h2 class=""panel-title"">
                            ");
Write(rPlanControl.MultiLanguageResources.Resource.employee);

                WriteLiteral("\r\n                            &nbsp; &nbsp; &nbsp; <button type=\"button\" id=\"planedWorkers\" class=\"button wf\" style=\"color:#ffaa00\">");
Write(rPlanControl.MultiLanguageResources.Resource.lblPlanned);

                WriteLiteral("</button> / <button type=\"button\" id=\"assignedWorkers\" class=\"button wf\">");
Write(rPlanControl.MultiLanguageResources.Resource.lblAssisted);

                WriteLiteral("</button> / <button type=\"button\" class=\"button wf\" id=\"allWorkers\">");
Write(rPlanControl.MultiLanguageResources.Resource.lblAll);

                // The worker panel is written empty here.
                WriteLiteral(@"</button> &nbsp; &nbsp; &nbsp;
                        </h2>
                    </div>
                    <div class=""panel-body"" id=""divAddEditWorker"" style=""height:465px;overflow-y:scroll;"">
");
                WriteLiteral("                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n    <!--Notes-->\r\n");
                WriteLiteral("\r\n");
            }
            );
            // Creates both tag helpers for the form, registers them and the id attribute with the
            // context, and runs them.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If neither helper supplied content itself, the body delegate is executed to produce
            // the form's inner markup.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // End pops the scope and returns the enclosing context, or null at top level.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n\r\n\r\n");
            WriteLiteral("\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set by the view activator before ExecuteAsync. This view uses Url for the edit link and
        /// Html for the hidden fields, the text area, the partial and the raw strings.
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<rPlanControl.dal.Models.DayWorksVM> Html { get; private set; } = default!;
    }
}
#pragma warning restore 1591

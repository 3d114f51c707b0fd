/*
 * Renders a small centred table with three localized column headers (plan, assigned, authorized)
 * and four fixed body rows whose cells are literal text. Nothing in it reads Model, ViewData or
 * the request, so every render produces the same markup apart from the culture-dependent header
 * text.
 */
#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Views_Work__DaysPlan), @"mvc.1.0.view", @"/Views/Work/_DaysPlan.cshtml")]

namespace AspNetCoreGeneratedDocument
{
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using rPlanControl;
    using rPlanControl.dal.Models;

    /// <summary>
    /// Bound to dynamic, but Model is never touched, so any model or none can be passed.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Work/_DaysPlan.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Views_Work__DaysPlan : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// A single pass of writes with no awaits, which is why warning 1998 is suppressed around
        /// the method.
        /// </summary>
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral(@"<style>
   td,th {
        text-align: center;
    }
</style>

<div class=""col-lg-12"">

    <table class=""table table-responsive table-hover"">
        <thead>
            <tr>
                <th></th>
                <th>");
            // Each header is HTML-encoded by Write and follows the current UI culture of the
            // resource class.
            Write(rPlanControl.MultiLanguageResources.Resource.plan);
            WriteLiteral("</th>\r\n                <th>");
            Write(rPlanControl.MultiLanguageResources.Resource.assigned);
            WriteLiteral("</th>\r\n                <th>");
            Write(rPlanControl.MultiLanguageResources.Resource.authorized);
            // The row labels and "x" cells are fixed text, so changing them means editing this
            // markup directly.
            WriteLiteral(@"</th>
            </tr>
        </thead>
        <tbody>
            <tr>
                <td>L 1/4</td>
                <td>x</td>
                <td>x</td>
                <td>x</td>
            </tr>
            <tr>
                <td>M 2/4</td>
                <td>x</td>
                <td>x</td>
                <td>x</td>
            </tr>
            <tr>
                <td>X 3/4</td>
                <td>x</td>
                <td>x</td>
                <td>x</td>
            </tr>
            <tr>
                <td>J 4/4</td>
                <td>x</td>
                <td>x</td>
                <td>x</td>
            </tr>
        </tbody>

    </table>

</div>
");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected before ExecuteAsync runs. None of these properties is used by this view's
        /// output.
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

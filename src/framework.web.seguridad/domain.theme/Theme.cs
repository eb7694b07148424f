/*
 * Builds a full HTML page from a layout file under App_Data/Themes. GetViewLayoutTemplate supplies
 * the default theme and layout, then passes the call to GetLayoutTemplateWithView. That method
 * fills the layout's placeholders with the site root, the encoded title, an optional view file and
 * a block of script tags. The script block exposes selected ViewData values as a JavaScript
 * ViewBag object and loads the files listed for the current route action.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Script.Serialization;

namespace domain.theme
{
    public static class Theme
    {
        //Página completa: plantilla del layout del tema, sin vista propia (la llenan sus scripts)
        public static string GetViewLayoutTemplate(ViewDataDictionary viewData, string view = null, string theme = "aceAdmin", string layout = "page-sidebar")
        {
            return GetLayoutTemplateWithView(viewData, theme, layout, view);
        }

        //Página completa: plantilla del layout del tema con el HTML de la vista indicada
        public static string GetLayoutTemplateWithView(ViewDataDictionary viewData, string theme, string layout, string view)
        {
            var dir = HostingEnvironment.MapPath($"~/App_Data/Themes/{theme}/");
            // The action name is lowercased, so DepFilesJs keys must be lowercase;
            // GetRequiredString throws when the route has no action.
            var action = HttpContext.Current.Request.RequestContext.RouteData.GetRequiredString("action").ToLower();

            var scripts = new StringBuilder();
            var valores = new Dictionary<string, object>();
            foreach (var key in new[] { "Condition", "Crear", "Duplicado" })
                if (viewData[key] != null) valores[key] = viewData[key];
            // Escaping "<" stops a value holding "</script>" from closing the inline script early.
            var json = new JavaScriptSerializer().Serialize(valores).Replace("<", "\\u003c");
            scripts.Append($"<script>var ViewBag = {json};</script>\n");
            // Each entry must be a sequence of app-relative paths such as "~/Scripts/x.js"; any
            // other value type makes the cast throw.
            if (viewData["DepFilesJs"] is IDictionary<string, object> dep && dep.TryGetValue(action, out var files))
                foreach (var file in (IEnumerable<string>)files)
                    scripts.Append($"<script src=\"{VirtualPathUtility.ToAbsolute(file)}\"></script>\n");

            // The view is inserted before {{scripts}} is replaced, so a {{scripts}} inside a view
            // file is also filled.
            return File.ReadAllText(Path.Combine(dir, layout + ".html"))
                .Replace("{{root}}", VirtualPathUtility.ToAbsolute("~/"))
                .Replace("{{title}}", HttpUtility.HtmlEncode(viewData["Title"]))
                .Replace("{{view}}", view == null ? "" : File.ReadAllText(Path.Combine(dir, "views", view + ".html")))
                .Replace("{{scripts}}", scripts.ToString());
        }
    }
}

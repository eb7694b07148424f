/*
 * Serves the programmer-tool pages: query editor, server tasks, formats, documentation, bulk load
 * and general parameters. Each action sets ViewBag.Title and, on registration pages that receive
 * an id, a ViewBag.Condition filter string. Apart from Index, each action returns the HTML built
 * by Theme.GetViewLayoutTemplate from ViewData as raw content. The constructor has already put the
 * script map into ViewData before any action runs, so the theme call can read it.
 */
using domain.theme;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using global.helper;

namespace framework.web.seguridad.Controllers
{
    /// <summary>
    /// The session check on the class applies to every action below.
    /// </summary>
    [Session.SessionCheck]
    public class ProgramadorController : Controller
    {
        /// <summary>
        /// ViewBag writes go into ViewData, which every themed action passes to Theme. Keys are
        /// lowercase page names, while some script file names are mixed case.
        /// </summary>
        public ProgramadorController()
        {
            //Archivos Js
            ViewBag.DepFilesJs = new Dictionary<string, object>
            {
                { "editorconsultas", new List<string> { "~/Content/Programador/editorconsultas.js" } },
                { "editorconsultasregistro", new List<string> { "~/Content/Programador/editorconsultasregistro.js" } },
                { "tareas", new List<string> { "~/Content/Programador/tareas.js" } },
                { "formatos", new List<string> { "~/Content/Programador/formatos.js" } },
                { "formatosregistro", new List<string> { "~/Content/Programador/formatosregistro.js" } },
                { "documentacion", new List<string> { "~/Content/Programador/documentacion.js" } },
                { "documentacionregistro", new List<string> { "~/Content/Programador/documentacionregistro.js" } },
                { "cargamasivoprincipal", new List<string> { "~/Content/Programador/CargaMasivoPrincipal.js" } },
                { "parametrogeneral", new List<string> { "~/Content/Programador/ParametroGeneral.js" } }
            };
        }

        public ActionResult Index()
        {
            // This is the only action that renders a conventional Razor view instead of themed
            // content.
            return View();
        }

        public ActionResult EditorConsultas()
        {
            ViewBag.Title = "Editor de Consultas";
            return Content(Theme.GetViewLayoutTemplate(ViewData));
        }

        public ActionResult EditorConsultasRegistro(string id)
        {
            ViewBag.Title = "Registro de consultas";
            // With a null id, no Condition is set.
            if (id != null)
            {
                // Doubling single quotes keeps the id inside the quoted literal; for example, ab'c
                // becomes C_SCRIPT='ab''c'.
                ViewBag.Condition = $"C_SCRIPT='{id.Replace("'", "''")}'";
            }
            return Content(Theme.GetViewLayoutTemplate(ViewData));
        }

        public ActionResult Tareas()
        {
            ViewBag.Title = "Tareas de Servidor";
            return Content(Theme.GetViewLayoutTemplate(ViewData));
        }

        public ActionResult Formatos()
        {
            ViewBag.Title = "Formatos";
            return Content(Theme.GetViewLayoutTemplate(ViewData));
        }

        public ActionResult FormatosRegistro(string id)
        {
            ViewBag.Title = "Formatos Registro";
            if (id != null)
            {
                // Same quoting rule as the query registration page, filtering on C_FORMATO.
                ViewBag.Condition = $"C_FORMATO='{id.Replace("'", "''")}'";
            }
            return Content(Theme.GetViewLayoutTemplate(ViewData));
        }

        public ActionResult DetalleConsultas()
        {
            ViewBag.Title = "Detalle consultas";
            // Passes explicit extra arguments instead of the defaults, as
            // CargaMasivoPrincipalDetalle and ParametroGeneralRegistro also do.
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "empty"));
        }

        public ActionResult Documentacion()
        {
            ViewBag.Title = "Documentación";
            return Content(Theme.GetViewLayoutTemplate(ViewData));
        }

        public ActionResult DocumentacionRegistro(string id)
        {
            ViewBag.Title = "Documentación Registro";
            if (id != null)
            {
                // Same quoting rule, filtering on C_DOCUMENTACION.
                ViewBag.Condition = $"C_DOCUMENTACION='{id.Replace("'", "''")}'";
            }
            return Content(Theme.GetViewLayoutTemplate(ViewData));
        }

        public ActionResult CargaMasivoPrincipal()
        {
            ViewBag.Title = "Carga Masiva";
            return Content(Theme.GetViewLayoutTemplate(ViewData));
        }

        public ActionResult CargaMasivoPrincipalDetalle()
        {
            ViewBag.Title = "Registro de Empresas en Usuario";
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "empty"));
        }

        public ActionResult ParametroGeneral()
        {
            ViewBag.Title = "Parámetro General";
            return Content(Theme.GetViewLayoutTemplate(ViewData));
        }

        /// <summary>
        /// Unlike the other registration actions, this one takes no id and sets no Condition.
        /// </summary>
        public ActionResult ParametroGeneralRegistro()
        {
            ViewBag.Title = "Registro Parámetro General";
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "empty"));
        }
    }
}

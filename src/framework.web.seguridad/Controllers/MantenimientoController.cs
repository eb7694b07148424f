/*
 * Serves the maintenance screens of the security web area. Each action sets ViewBag.Title, and the
 * two registration actions may also set Crear, Condition and Duplicado. Every action except Index
 * returns the string built by Theme as raw content instead of a view result. The constructor fills
 * ViewBag.DepFilesJs before any action runs, so every request reaches its action with the same map
 * of script paths. Most actions call Theme.GetViewLayoutTemplate with the "aceAdmin" theme and a
 * "page-sidebar" or "empty" layout, while a few call Theme.GetLayoutTemplateWithView and name
 * their view explicitly.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using domain.theme;
using global.helper;


namespace framework.web.seguridad.Controllers 
{
    /// <summary>
    /// Applied to the class, so this attribute covers every action below, Index included.
    /// </summary>
    [Session.SessionCheck]
    public class MantenimientoController : Controller 
    {
        /// <summary>
        /// MVC builds a new controller for each request, so this dictionary is rebuilt each time
        /// and is already in ViewBag when the action runs. Keys are lowercased action names, and
        /// each value is a list so one screen can name several scripts. Some actions, such as
        /// MantUIT or TipoCambio, have no key here.
        /// </summary>
        public MantenimientoController()
        {
            //Definimos la ruta de los archivos js que utilizará la vista
            ViewBag.DepFilesJs = new Dictionary<string, object>
            {
                //Usuarios
                { "usuarios", new List<string>{ "~/Content/Mantenimiento/Usuarios.js" }},
                { "usuariosregistro", new List<string>{ "~/Content/Mantenimiento/UsuariosRegistro.js" }},
                { "usuariobuscarempresa", new List<string>{ "~/Content/Mantenimiento/UsuarioBuscarEmpresa.js" }},
                { "configurarplanilla", new List<string>{ "~/Content/Mantenimiento/ConfigurarPlanilla.js" }},
                { "sueldominimo", new List<string>{ "~/Content/Mantenimiento/SueldoMinimo.js" }},
                { "configurardetracciones", new List<string>{ "~/Content/Mantenimiento/ConfigurarDetracciones.js" }},
                { "configurarplancontable", new List<string>{ "~/Content/Mantenimiento/ConfigurarPlanContable.js" }},
                { "afp", new List<string>{ "~/Content/Mantenimiento/AFP.js" }},
                { "bancos", new List<string>{ "~/Content/Mantenimiento/Bancos.js" }},
                { "calendarioferiado", new List<string>{ "~/Content/Mantenimiento/CalendarioFeriado.js" }},
                { "calendarioferiadoregistro", new List<string>{ "~/Content/Mantenimiento/CalendarioFeriadoRegistro.js" }},
                { "usuariobuscarrol", new List<string>{ "~/Content/Mantenimiento/UsuarioBuscarRol.js" }},
                { "tablamaestraplanilla", new List<string>{ "~/Content/Mantenimiento/TablaMaestraPlanilla.js" }},
                { "conceptosglobales", new List<string>{ "~/Content/Mantenimiento/ConceptosGlobales.js" }},
                { "registroconceptosglobales", new List<string>{ "~/Content/Mantenimiento/RegistroConceptosGlobales.js" }},
                { "conceptoglobalbuscarregimen", new List<string>{ "~/Content/Mantenimiento/ConceptoGlobalBuscarRegimen.js" }},
                { "configurarestructuraconciliacion", new List<string>{ "~/Content/Mantenimiento/ConfigurarEstructuraConciliacion.js" }}
            };
        }
		
		/// <summary>
		/// The only action that uses plain MVC view lookup instead of returning a Theme string
		/// through Content.
		/// </summary>
		public ActionResult Index() 
        {
			return View();
		}

        public ActionResult Usuarios() 
        {
            ViewBag.Title = "Usuarios";
            // With a null second argument and no view name, the choice of view is left to Theme,
            // and the resulting string goes back as a ContentResult.
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "page-sidebar"));
		}

        public ActionResult UsuariosRegistro(string id, string duplicado) 
        {
            ViewBag.Title = "Registro de usuarios";
            // Any non-null id other than "CREAR" means an existing user. Single quotes are doubled
            // so the value stays inside the literal: id O'Neil gives C_USUARIO = 'O''Neil'. An
            // empty id also lands here and gives C_USUARIO = ''.
            if(id != null && !id.ToUpper().Equals("CREAR"))
            {
                ViewBag.Condition = $"C_USUARIO = '{id.Replace("'", "''")}'";
                // duplicado is forwarded only in this branch. With a null id or CREAR it is
                // ignored.
                ViewBag.Duplicado = duplicado;
            }
            // The comparison goes through ToUpper, so "crear", "Crear" and "CREAR" all select
            // create mode. That mode uses the "empty" layout and sets no Condition.
            if(id != null && id.ToUpper().Equals("CREAR"))
            {
                ViewBag.Crear = true;
                return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "empty"));
            }
            // Reached for a null id, which sets neither Condition nor Crear, and for an existing
            // id, which has Condition set above.
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "page-sidebar"));
		}

        public ActionResult UsuarioBuscarEmpresa() 
        {
            ViewBag.Title = "Registro de Empresas en Usuario";
			return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "empty"));
		}

        public ActionResult UsuarioBuscarRol() 
        {
            ViewBag.Title = "Registro de Rol por Empresa";
			return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "empty"));
		}

        public ActionResult ConfigurarPlanilla()
        {
            ViewBag.Title = "Configurar Planilla";
			return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "page-sidebar"));
		}

        public ActionResult SueldoMinimo()
        {
            ViewBag.Title = "Sueldo Mínimo";
			return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "page-sidebar"));
		}

        public ActionResult MantUIT()
        {
            ViewBag.Title = "Mantenimiento UIT";
            // This variant passes the layout before the view name and gives the view name
            // ("mantuit") explicitly instead of a null argument.
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "mantuit"));
        }

        public ActionResult TipoCambio()
        {
            ViewBag.Title = "Mantenimiento Tipo de Cambio";
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "tipocambio"));
        }

        public ActionResult TipoCambioRegistro()
        {
            ViewBag.Title = "Registro Tipo de Cambio";
            // Registration screens in this controller use the "empty" layout, while list screens
            // use "page-sidebar".
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "empty", "tipocambioregistro"));
        }

        public ActionResult DeclaracionImpuesto()
        {
            ViewBag.Title = "Mantenimiento Cronograma de Declaración de Impuestos";
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "declaracionimpuesto"));
        }
        
        public ActionResult ConfigurarDetracciones()
        {
            ViewBag.Title = "Configurar Detracciones";
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "page-sidebar"));
        }

        public ActionResult ConfigurarPlanContable()
        {
            ViewBag.Title = "Configurar Plan Contable";
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "page-sidebar"));
        }

        public ActionResult AFP()
        {
            ViewBag.Title = "Mantenimiento de AFP";
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "page-sidebar"));
        }

        public ActionResult Bancos()
        {
            ViewBag.Title = "Mantenimiento de Bancos";
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "page-sidebar"));
        }

        public ActionResult CalendarioFeriado()
        {
            ViewBag.Title = "Mantenimiento de Calendario Feriado";
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "page-sidebar"));
        }

        public ActionResult CalendarioFeriadoRegistro()
        {
            ViewBag.Title = "Mantenimiento de Registro Calendario Feriado";
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "empty"));
        }

        public ActionResult TablaMaestraPlanilla()
        {
            ViewBag.Title = "Tabla Maestra";
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "page-sidebar"));
        }

        public ActionResult TablaMaestraPlanillaRegistro()
        {
            ViewBag.Title = "Registro Tabla Maestra";
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "empty"));
        }

        public ActionResult ConceptosGlobales()
        {
            ViewBag.Title = "Conceptos Globales";
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "page-sidebar"));
        }

        public ActionResult RegistroConceptosGlobales(string id)
        {
            ViewBag.Title = "Registro Conceptos Globales";
            // Same rule as UsuariosRegistro, except that the filter column is C_CONCEPTO_GLOBAL
            // and there is no duplicado value to forward.
            if(id != null && !id.ToUpper().Equals("CREAR"))
            {
                // Quotes are doubled here as well, so id A'B becomes C_CONCEPTO_GLOBAL = 'A''B'.
                ViewBag.Condition = $"C_CONCEPTO_GLOBAL = '{id.Replace("'", "''")}'";
            }
            if(id != null && id.ToUpper().Equals("CREAR"))
            {
                ViewBag.Crear = true;
                return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "empty"));
            }
            // A null id falls through to the list-style "page-sidebar" layout with no Condition
            // and no Crear.
            return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "page-sidebar"));
		}

        public ActionResult ConceptoGlobalBuscarRegimen() 
        {
            ViewBag.Title = "Registro de Regimen por Concepto";
			return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "empty"));
		}

        public ActionResult ConfigurarEstructuraConciliacion() 
        {
            ViewBag.Title = "Configurar Estructura Conciliación";
			return Content(Theme.GetViewLayoutTemplate(ViewData, null, "aceAdmin", "page-sidebar"));
		}

        public ActionResult SubirArchivo() 
        {
            ViewBag.Title = "Subir Archivo";
            // Like the other explicit-view actions, it passes "subirarchivo" as the view name,
            // here with the "empty" layout.
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "empty", "subirarchivo"));
        }
    }
}

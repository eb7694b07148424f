using System.Web.Configuration;
using System.Web;
using System.Web.Mvc;

namespace global.helper
{
    public class Session
    {
        //Clave de la sesión donde el inicio de sesión guarda el usuario
        public const string Usuario = "Usuario";

        //Deja pasar la acción solo con un usuario en la sesión; si no, envía al inicio de sesión
        public class SessionCheck : ActionFilterAttribute
        {
            public override void OnActionExecuting(ActionExecutingContext filterContext)
            {
                var http = filterContext.HttpContext;
                // With session state turned off, Session is null and every request is sent to sign
                // in.
                if (http.Session != null && http.Session[Usuario] != null) return;
                var login = VirtualPathUtility.ToAbsolute(WebConfigurationManager.AppSettings["LoginUrl"]);
                // RawUrl keeps the query string, and encoding it keeps its own "?" and "&" inside
                // ReturnUrl.
                filterContext.Result = new RedirectResult(login + "?ReturnUrl=" + HttpUtility.UrlEncode(http.Request.RawUrl));
            }
        }
    }
}

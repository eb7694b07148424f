// Stand-in: the sign-in belongs to the rest of the system, not to this module. This small controller
// only lets the module run: any non-empty user is taken, with no password, and kept in the session.
using System.Web;
using System.Web.Mvc;
using global.helper;

namespace framework.web.seguridad.stubs
{
    public class LoginController : Controller
    {
        public ActionResult Index(string usuario, string ReturnUrl)
        {
            if (Request.HttpMethod == "POST" && !string.IsNullOrEmpty(usuario))
            {
                Session[global.helper.Session.Usuario] = usuario;
                return Redirect(Url.IsLocalUrl(ReturnUrl) ? ReturnUrl : "~/");
            }
            var mensaje = Request.HttpMethod == "POST" ? "<p class=\"error\">Ingrese un usuario.</p>" : "";
            return Content("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Iniciar sesión</title></head><body>"
                + $"<h1>Iniciar sesión</h1>{mensaje}<form method=\"post\"><input type=\"hidden\" name=\"ReturnUrl\" value=\"{HttpUtility.HtmlAttributeEncode(ReturnUrl)}\">"
                + "<label>Usuario <input name=\"usuario\"></label> <button type=\"submit\">Ingresar</button></form></body></html>", "text/html");
        }
    }
}

<%@ Application Inherits="framework.web.seguridad.MvcApplication" Language="C#" %>

<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8"><title>Mantenimiento</title></head>
<body>
<h1>Mantenimiento</h1>
<ul>
<% foreach (var pagina in new[] { "Usuarios", "UsuariosRegistro", "UsuarioBuscarEmpresa", "UsuarioBuscarRol", "ConfigurarPlanilla", "SueldoMinimo", "MantUIT", "TipoCambio", "TipoCambioRegistro", "DeclaracionImpuesto", "ConfigurarDetracciones", "ConfigurarPlanContable", "AFP", "Bancos", "CalendarioFeriado", "CalendarioFeriadoRegistro", "TablaMaestraPlanilla", "TablaMaestraPlanillaRegistro", "ConceptosGlobales", "RegistroConceptosGlobales", "ConceptoGlobalBuscarRegimen", "ConfigurarEstructuraConciliacion", "SubirArchivo" }) { %>
<li><a href="<%= Url.Action(pagina) %>"><%= pagina %></a></li>
<% } %>
</ul>
</body>
</html>

<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8"><title>Programador</title></head>
<body>
<h1>Programador</h1>
<ul>
<% foreach (var pagina in new[] { "EditorConsultas", "EditorConsultasRegistro", "DetalleConsultas", "Tareas", "Formatos", "FormatosRegistro", "Documentacion", "DocumentacionRegistro", "CargaMasivoPrincipal", "CargaMasivoPrincipalDetalle", "ParametroGeneral", "ParametroGeneralRegistro" }) { %>
<li><a href="<%= Url.Action(pagina) %>"><%= pagina %></a></li>
<% } %>
</ul>
</body>
</html>

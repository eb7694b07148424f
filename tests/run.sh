#!/usr/bin/env bash
# Starts the module as the README does (start.sh) and checks its pages over HTTP, as a browser gets them.
cd "$(dirname "$0")/.."
base=http://127.0.0.1:8080
log=$(mktemp); jar=$(mktemp)
./start.sh > "$log" 2>&1 &
server=$!
trap 'kill $server; wait $server; rm -f "$log" "$jar"' EXIT
for i in $(seq 300); do
    curl -sf -o /dev/null "$base/Login" && break
    kill -0 $server 2>/dev/null || { cat "$log"; echo "0 passed, 1 failed"; exit 1; }
    sleep 1
done
pass=0 fail=0
ok() { if [ "$1" = 0 ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $2"; fi; }
# page URL, then the strings that its answer must hold
page() {
    local body r=0 s; body=$(curl -s -b "$jar" -c "$jar" "$base$1")
    for s in "${@:2}"; do grep -qF -- "$s" <<< "$body" || { r=1; echo "  missing: $s"; }; done
    ok $r "$1"
}
# the answer's code and where it sends the browser
goes() { curl -s -o /dev/null -b "$jar" -c "$jar" -w '%{http_code} %{redirect_url}' "$@"; }

# Session check and the sign-in stand-in
[ "$(goes "$base/Programador/Tareas")" = "302 $base/Login?ReturnUrl=%2fProgramador%2fTareas" ]; ok $? "no session: sent to sign in"
curl -s -b "$jar" -c "$jar" -d "usuario=&ReturnUrl=/Programador/Tareas" "$base/Login" | grep -qF "Ingrese un usuario."; ok $? "empty user: refused"
[ "$(goes "$base/Programador/Tareas")" = "302 $base/Login?ReturnUrl=%2fProgramador%2fTareas" ]; ok $? "empty user: still no session"
[ "$(goes -d "usuario=ana&ReturnUrl=/Programador/Tareas" "$base/Login")" = "302 $base/Programador/Tareas" ]; ok $? "signed in: back to the page"

# One row a page: URL|title|layout|what marks its view or scripts
while IFS='|' read -r url title layout marca; do
    page "$url" "<title>$title</title>" "<h1>$title</h1>" "<body class=\"$layout\">" "$marca"
done <<'EOF_PAGES'
/Mantenimiento/Usuarios|Usuarios|page-sidebar|<script src="/Content/Mantenimiento/Usuarios.js">
/Mantenimiento/UsuariosRegistro|Registro de usuarios|page-sidebar|/Content/Mantenimiento/UsuariosRegistro.js
/Mantenimiento/UsuarioBuscarEmpresa|Registro de Empresas en Usuario|empty|/Content/Mantenimiento/UsuarioBuscarEmpresa.js
/Mantenimiento/UsuarioBuscarRol|Registro de Rol por Empresa|empty|/Content/Mantenimiento/UsuarioBuscarRol.js
/Mantenimiento/ConfigurarPlanilla|Configurar Planilla|page-sidebar|/Content/Mantenimiento/ConfigurarPlanilla.js
/Mantenimiento/SueldoMinimo|Sueldo M&#237;nimo|page-sidebar|/Content/Mantenimiento/SueldoMinimo.js
/Mantenimiento/MantUIT|Mantenimiento UIT|page-sidebar|<form id="frmMantUIT">
/Mantenimiento/TipoCambio|Mantenimiento Tipo de Cambio|page-sidebar|<table id="tblTipoCambio">
/Mantenimiento/TipoCambioRegistro|Registro Tipo de Cambio|empty|<form id="frmTipoCambioRegistro">
/Mantenimiento/DeclaracionImpuesto|Mantenimiento Cronograma de Declaraci&#243;n de Impuestos|page-sidebar|<table id="tblDeclaracionImpuesto">
/Mantenimiento/ConfigurarDetracciones|Configurar Detracciones|page-sidebar|/Content/Mantenimiento/ConfigurarDetracciones.js
/Mantenimiento/ConfigurarPlanContable|Configurar Plan Contable|page-sidebar|/Content/Mantenimiento/ConfigurarPlanContable.js
/Mantenimiento/AFP|Mantenimiento de AFP|page-sidebar|/Content/Mantenimiento/AFP.js
/Mantenimiento/Bancos|Mantenimiento de Bancos|page-sidebar|/Content/Mantenimiento/Bancos.js
/Mantenimiento/CalendarioFeriado|Mantenimiento de Calendario Feriado|page-sidebar|/Content/Mantenimiento/CalendarioFeriado.js
/Mantenimiento/CalendarioFeriadoRegistro|Mantenimiento de Registro Calendario Feriado|empty|/Content/Mantenimiento/CalendarioFeriadoRegistro.js
/Mantenimiento/TablaMaestraPlanilla|Tabla Maestra|page-sidebar|/Content/Mantenimiento/TablaMaestraPlanilla.js
/Mantenimiento/TablaMaestraPlanillaRegistro|Registro Tabla Maestra|empty|<script>var ViewBag = {};</script>
/Mantenimiento/ConceptosGlobales|Conceptos Globales|page-sidebar|/Content/Mantenimiento/ConceptosGlobales.js
/Mantenimiento/RegistroConceptosGlobales|Registro Conceptos Globales|page-sidebar|/Content/Mantenimiento/RegistroConceptosGlobales.js
/Mantenimiento/ConceptoGlobalBuscarRegimen|Registro de Regimen por Concepto|empty|/Content/Mantenimiento/ConceptoGlobalBuscarRegimen.js
/Mantenimiento/ConfigurarEstructuraConciliacion|Configurar Estructura Conciliaci&#243;n|page-sidebar|/Content/Mantenimiento/ConfigurarEstructuraConciliacion.js
/Mantenimiento/SubirArchivo|Subir Archivo|empty|<form id="frmSubirArchivo"
/Programador/EditorConsultas|Editor de Consultas|page-sidebar|/Content/Programador/editorconsultas.js
/Programador/EditorConsultasRegistro/7|Registro de consultas|page-sidebar|{"Condition":"C_SCRIPT=\u00277\u0027"}
/Programador/DetalleConsultas|Detalle consultas|empty|<script>var ViewBag = {};</script>
/Programador/Tareas|Tareas de Servidor|page-sidebar|/Content/Programador/tareas.js
/Programador/Formatos|Formatos|page-sidebar|/Content/Programador/formatos.js
/Programador/FormatosRegistro/F1|Formatos Registro|page-sidebar|{"Condition":"C_FORMATO=\u0027F1\u0027"}
/Programador/Documentacion|Documentaci&#243;n|page-sidebar|/Content/Programador/documentacion.js
/Programador/DocumentacionRegistro/D1|Documentaci&#243;n Registro|page-sidebar|{"Condition":"C_DOCUMENTACION=\u0027D1\u0027"}
/Programador/CargaMasivoPrincipal|Carga Masiva|page-sidebar|/Content/Programador/CargaMasivoPrincipal.js
/Programador/CargaMasivoPrincipalDetalle|Registro de Empresas en Usuario|empty|<script>var ViewBag = {};</script>
/Programador/ParametroGeneral|Par&#225;metro General|page-sidebar|/Content/Programador/ParametroGeneral.js
/Programador/ParametroGeneralRegistro|Registro Par&#225;metro General|empty|<script>var ViewBag = {};</script>
EOF_PAGES

# Index pages, and the branches of the edit pages
page "/Mantenimiento" "<h1>Mantenimiento</h1>" '<a href="/Mantenimiento/SubirArchivo">'
page "/Programador" "<h1>Programador</h1>" '<a href="/Programador/ParametroGeneralRegistro">'
page "/Mantenimiento/UsuariosRegistro/crear" '<body class="empty">' '<script>var ViewBag = {"Crear":true};</script>'
page "/Mantenimiento/UsuariosRegistro?id=o'%3C1&duplicado=d" '<body class="page-sidebar">' \
    '<script>var ViewBag = {"Condition":"C_USUARIO = \u0027o\u0027\u0027\u003c1\u0027","Duplicado":"d"};</script>'

echo "$pass passed, $fail failed"
[ "$fail" = 0 ]

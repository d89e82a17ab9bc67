/*
 * Supplies localized interface text by looking up a text key in a per-culture table, and returns a
 * caller-supplied fallback when the culture or the key is absent. The tables live in the public
 * CultureTranslations map, keyed by culture code. If nothing has assigned that map, the first
 * lookup fills it from GenerateDefaultTranslations, which builds a single Spanish table keyed
 * "es". GetLocalizedText goes through GetCultureDictionary, which runs EnsureTranslations before
 * reading the map, so callers need no separate setup step. Values come back raw: placeholders such
 * as {0} are left for the caller to fill, typically with string.Format.
 */
using System.Collections.Generic;

using Talrolio.SDK.Models;
using Newtonsoft.Json;

namespace Talrolio.Native
{
    /// <summary>
    /// Each instance holds one mutable culture map that every lookup on that instance shares. A map
    /// assigned through the setter is used as it stands: the Spanish defaults are not merged into
    /// it.
    /// </summary>
    public class TranslationCache
    {
        /// <summary>
        /// Keyed by culture code such as "es". Assigning a non-null map replaces the defaults
        /// entirely, so a map holding only an "en" entry makes GetCultureDictionary("es") return
        /// null. Assigning null again makes the next lookup regenerate the defaults.
        /// </summary>
        public Dictionary<string, TranslationDictionary> CultureTranslations { get; set; }

        /// <summary>
        /// Returns the table stored under the exact culture string given, or null. The argument
        /// reaches TryGetValueSafe unchanged, so this code does not reduce "es-MX" to "es" or fall
        /// back to the Spanish defaults. Callers must handle the null, as GetLocalizedText does.
        /// </summary>
        public TranslationDictionary GetCultureDictionary(string culture)
        {
            // Must run before the map is read. Without it, an instance whose property was never
            // set would pass a null map to TryGetValueSafe.
            EnsureTranslations();

            // Starts as null and is returned only when the lookup reports success, so the out
            // value is ignored on a miss.
            TranslationDictionary found = null;
            // The boolean result alone decides the outcome. With only the default map present,
            // "es" succeeds and any other code, such as "fr", fails.
            if (CultureTranslations.TryGetValueSafe(culture, out found))
            {
                // This is the stored table object itself, not a copy, so a caller that edits its
                // Translations changes what later lookups on this instance see.
                return found;
            }
            // A missing culture gives null rather than an exception. The caller decides what to
            // show.
            return null;
        }

        /// <summary>
        /// Resolves one key in three steps: find the culture table, check that it has a translation
        /// map, then look up the token. Worked traces: ("es", "Date_Now", "now") returns "ahora";
        /// ("fr", "Date_Now", "now") returns "now" because only "es" exists by default; ("es",
        /// "NoSuchKey", "x") returns "x". The defaultText argument is passed back exactly as given,
        /// null included.
        /// </summary>
        public string GetLocalizedText(string culture, string token, string defaultText)
        {
            // Routing through GetCultureDictionary means the lazy default setup also happens on
            // this path.
            var foundCulture = GetCultureDictionary(culture);
            // Both checks are needed. A table supplied through the setter could have a null
            // Translations map, and reading it would otherwise fail instead of falling back.
            if (foundCulture != null && foundCulture.Translations != null)
            {
                // The empty initial value is overwritten by the out parameter. It is not the
                // fallback; defaultText is.
                string foundText = string.Empty;
                // On a hit, the stored text is returned verbatim, including the trailing spaces a
                // few entries carry. A stored empty string also counts as a hit and is returned
                // instead of defaultText.
                if (foundCulture.Translations.TryGetValueSafe(token, out foundText))
                {
                    // The text is returned unformatted. For "JoinGroup" it is "Unirse a {0}", and
                    // the caller's string.Format(text, "Grupo") turns it into "Unirse a Grupo".
                    return foundText;
                }
            }
            // Reached when the culture is missing, its Translations map is null, or the token is
            // not in the map.
            return defaultText;
        }

        /// <summary>
        /// Checks only for null. A non-null but empty map is left alone, so assigning an empty
        /// dictionary makes every culture lookup return null and every text lookup return its
        /// default.
        /// </summary>
        void EnsureTranslations()
        {
            if (CultureTranslations == null)
            {
                // Runs at most once per null map. Each run builds fresh dictionaries, so no two
                // instances share default tables.
                CultureTranslations = GenerateDefaultTranslations();
            }
        }

        /// <summary>
        /// Public and static, so a map can be obtained without an instance, for example to add
        /// further cultures before assigning it to CultureTranslations. Every call allocates new
        /// dictionaries, so editing one result never affects another.
        /// </summary>
        public static Dictionary<string, TranslationDictionary> GenerateDefaultTranslations()
        {
            // Built with the default constructor, so culture keys are compared with the default
            // string comparer, which is ordinal and case-sensitive.
            var found = new Dictionary<string, TranslationDictionary>();
            //      DEFAULT IS SPANISH
            var es = GenerateDefaultSpanish();
            // The key is read from the table's own culture field, so the map key and the field
            // always agree. Indexer assignment overwrites instead of throwing if the same culture
            // were stored twice.
            found[es.culture] = es;
            // The returned map holds exactly one entry, under "es".
            return found;
        }

        /// <summary>
        /// Builds the Spanish table through indexer assignments. If a key were ever repeated, the
        /// last assignment would win silently, whereas Dictionary.Add would throw
        /// ArgumentException. Keys are plain strings and may contain spaces or slashes, as in
        /// "naming_Home Owner" or "naming_Parent/Guardian", so a lookup must match them character
        /// for character.
        /// </summary>
        static TranslationDictionary GenerateDefaultSpanish()
        {
            var tra = new TranslationDictionary();
            // This value becomes the map key through GenerateDefaultTranslations, so changing it
            // changes the culture code callers must pass.
            tra.culture = "es";
            // A display label for the table. Nothing in this code uses it for lookup.
            tra.name = "Español";
            // A new dictionary with the default comparer, so token lookups are case-sensitive:
            // "Date_Now" and "date_now" are different keys.
            tra.Translations = new Dictionary<string, string>();
            // The literal key "token" maps to "localized_text". It is an ordinary entry that
            // GetLocalizedText returns like any other.
            tra.Translations["token"] = "localized_text";
            // Keys prefixed "naming_" hold nouns, often as separate singular and plural entries
            // such as "naming_Project" ("Proyecto") and "naming_Projects" ("Proyectos"). The
            // caller picks the key; nothing here pluralizes automatically.
            tra.Translations["naming_Members"] = "Miembros";
            tra.Translations["naming_Occasions"] = "Ocasiones";
            // The "Date_" unit entries are bare words with no placeholders, with separate singular
            // and plural keys: "Date_Year" is "año" and "Date_Years" is "años". Choosing the form
            // and placing any number is left to the caller.
            tra.Translations["Date_Year"] = "año";
            tra.Translations["Login_MissingUser"] = "Debes ingresar tu correo electrónico";
            // One placeholder. string.Format(text, "x") gives "Enviado para firma a x". A format
            // call whose argument list is shorter than the highest index plus one throws
            // FormatException.
            tra.Translations["Doc_Sign_Requested"] = "Enviado para firma a {0}";
            tra.Translations["Date_Days"] = "días";
            tra.Translations["FilterRecent"] = "reciente";
            tra.Translations["JoinTalrolio"] = "Unirse a {0}";
            // The short unit forms ("hrs", "h", "m", "s", "d") are separate keys from the full
            // words, so a compact display and a long display look up different tokens.
            tra.Translations["Date_HoursChars"] = "hrs";
            tra.Translations["naming_Projects"] = "Proyectos";
            tra.Translations["FilterOccasionEvents"] = "eventos";
            tra.Translations["Date_Weeks"] = "semanas";
            tra.Translations["FeedTargetGlobal"] = "todos";
            tra.Translations["WriteMessage"] = "Escribir un Mensaje..";
            tra.Translations["FilterPast"] = "historial";
            tra.Translations["PreferredLanguage"] = "idioma preferido";
            tra.Translations["FeedTargetFaction"] = "todos";
            tra.Translations["TabFooterConvos"] = "Chats";
            tra.Translations["General_Edit"] = "Editar";
            tra.Translations["ReadMore"] = "Leer Mas";
            // "ViewOccasion" and "ProgramView" hold the same template "Ver {0}", so either key
            // with the argument "x" yields "Ver x".
            tra.Translations["ViewOccasion"] = "Ver {0}";
            tra.Translations["SignAgreement"] = "FIRMAR {0}";
            tra.Translations["AgreementSigning"] = "{0} FIRMANDO";
            tra.Translations["Video_Processing1"] = "El video se está Procesando";
            tra.Translations["ValidationOtherRequired"] = "Debes ingresar otro valor";
            tra.Translations["AgreementWarning_CompleteDescription"] = "¡Buen trabajo! Todos han firmado este {0}";
            tra.Translations["naming_Participant"] = "Participante";
            tra.Translations["ProgramView"] = "Ver {0}";
            tra.Translations["Video_Processing2"] = "Debería completarse en unos minutos.";
            tra.Translations["ValidationMissing"] = "Debes ingresar una respuesta";
            tra.Translations["Season_Winter"] = "Invierno";
            tra.Translations["Date_Months"] = "meses";
            tra.Translations["Date_Now"] = "ahora";
            tra.Translations["OnDemandFormPlaceholder"] = "Buscar para {0}";
            tra.Translations["OccasionAllDay"] = "TODO EL DÍA";
            tra.Translations["OccasionAddToCalendar"] = "Agregar al Calendario";
            tra.Translations["AccessCodeH2"] = "Verifica Tu Código De Acceso";
            tra.Translations["MoveDown"] = "Mover Abajo";
            tra.Translations["Date_Week"] = "semana";
            tra.Translations["OccasionRsvpAttending"] = "Tu vas a asistir.";
            // Three placeholders, filled in argument order. string.Format(text, "a", "b", "c")
            // gives "a te han mencionado en b dentro de c". Passing only two arguments throws
            // FormatException.
            tra.Translations["ALERT_MENTION"] = "{0} te han mencionado en {1} dentro de {2}";
            // A custom date format string for DateTime.ToString, not a composite format. It gives
            // the day, then the month number (both without leading zeros), then a two-digit year,
            // separated by the date separator of the culture used for formatting. Passed to
            // string.Format, it would come back unchanged because it has no braces.
            tra.Translations["Date_Short"] = "d/M/yy";
            tra.Translations["LoadEarlier"] = "Cargar mas Temprano";
            tra.Translations["MediaDelete_OutOfPlace"] = "Borrar por Contenido Inapropiado";
            tra.Translations["AssignmentSkipping"] = "Omitiendo..";
            tra.Translations["General_Loading"] = "Cargando..";
            tra.Translations["TabFooterGroups"] = "Grupos";
            tra.Translations["Completed"] = "Completado(a)";
            tra.Translations["Profile_DoUpdate"] = "Actualizar Perfil";
            tra.Translations["FilterAllGroups"] = "todos los grupos";
            // The key contains a space, so a token of "naming_HomeOwner" would miss and return the
            // default.
            tra.Translations["naming_Home Owner"] = "Dueño de Casa";
            tra.Translations["OccasionSelectInventory"] = "Seleccionar {0}";
            tra.Translations["TabFooterBulletins"] = "Boletínes";
            tra.Translations["FilterPopular"] = "popular";
            tra.Translations["RequestAccess"] = "Pedir Acceso";
            tra.Translations["General_Videos"] = "Videos";
            tra.Translations["OccasionDetails"] = "{0} Detalles";
            // "el/la {0}" leaves the article choice to the reader. The argument is inserted as
            // given, with no gender agreement.
            tra.Translations["Faction_MyFactionHeader"] = "Por favor escoge el/la {0} al que deseas ingresar";
            tra.Translations["AssignmentCalendarDeniedTitle"] = "Acceso Denegado";
            tra.Translations["FilterImportant"] = "importante";
            // The value ends with a space, and GetLocalizedText returns it with that space.
            tra.Translations["General_ReportWithdraw"] = "Retirar de Spam / Informe Inapropiado ";
            // Two placeholders inside literal parentheses. Arguments 2 and 5 give "(2 de 5)".
            tra.Translations["OccasionOfFormat"] = "({0} de {1})";
            tra.Translations["Date_Day"] = "día";
            tra.Translations["PendingDocuments"] = "Pendiente {0}";
            tra.Translations["TakeNewPhoto"] = "Tomar una Foto";
            tra.Translations["General_Photo"] = "Foto";
            tra.Translations["CannotPinForm"] = "No puedes marcar este elemento. Sólo los elementos públicos completados por cuenta pueden ser marcados.";
            tra.Translations["ProgramSchedule"] = "{0} Programar";
            tra.Translations["Faction_NoFactionHeader"] = "¡No te has unido aún a ningún {0}!";
            tra.Translations["TagHelp"] = "Tus amigos te etiquetarán con @TuAlias";
            tra.Translations["DeviceNoSMS"] = "No fue posible enviar mensajes de texto desde tu dispositivo";
            tra.Translations["AgreementDetail"] = "{0} DETALLE";
            tra.Translations["IncludeArchived"] = "Incluir Archivo";
            tra.Translations["TalrolioWatermark"] = "Encuentra tu {0}";
            tra.Translations["General_Send"] = "Enviar";
            tra.Translations["DocumentActivity"] = "{0} Actividad";
            tra.Translations["UnPinItem"] = "Desmarcar {0}";
            tra.Translations["FormSubmitted"] = "El Formulario ha sido Enviado Exitósamente";
            tra.Translations["Post_MustSelectTerm"] = "Debes seleccionar un(a) {0}";
            tra.Translations["Profile"] = "Perfil";
            tra.Translations["ByCreatingYouAgree"] = "Al crear una cuenta, estás de acuerdo con las Políticas de Privacidad y Términos de Uso.";
            tra.Translations["naming_Division"] = "División";
            tra.Translations["Date_MinuteChar"] = "m";
            tra.Translations["OccasionValidateClaimedTentative"] = "Las respuestas provisionales no pueden reclamar {0}";
            tra.Translations["Back"] = "Retroceder";
            tra.Translations["AgreementLegalText"] = "El siguiente acuerdo requiere tu firma. Puedes ver el acuerdo seleccionando uno de los botones de arriba. Todos los acuerdos son firmados a través de la plataforma Adobe Echo Sign. Para mas información acerca de la seguridad de dicha plataforma, por favor visita el sitio web de Adobe Echo Sign.";
            // The whole value is "{0}", so string.Format(text, "x") returns just "x". Several
            // other keys, such as "FilterPrograms", "FeedTargetGroup" and "TabFooterPrograms",
            // behave the same way.
            tra.Translations["FeedTargetMember"] = "{0}";
            tra.Translations["HELP"] = "AYUDA";
            tra.Translations["Aliases"] = "Alias de Cuenta / Nombres de Usuario";
            tra.Translations["PLATFORM"] = "PLATAFORMA";
            tra.Translations["FilterCurrentAssignments"] = "actual";
            tra.Translations["FilterPrograms"] = "{0}";
            tra.Translations["Login_MissingPassword"] = "Debes ingresar una contraseña";
            tra.Translations["AgreementEmailSent"] = "Se ha enviado un correo electrónico a todas las partes que aún necesitan firmar el documento {0}.";
            tra.Translations["Date_And"] = "y";
            tra.Translations["OccasionMyNote"] = "Mis Notas";
            tra.Translations["LanguageUpdated"] = "Lenguaje Actualizado. Algunos cambios no tendrán efecto hasta que se reinicie la aplicación.";
            tra.Translations["JoinATalrolio"] = "Unirse a un {0}";
            // "{0}" appears twice and one argument fills both. With "Grupo", the text contains
            // "un(a) Grupo" and "'Encontrar Grupo'". The single quotes are literal characters.
            tra.Translations["Faction_NoFactionMessage"] = "Una vez te unas a un(a) {0}, podrás interactuar con los demás miembros. Para empezar, presiona en el menú de la parte superior derecha y selecciona 'Encontrar {0}'";
            tra.Translations["SignIn"] = "Ingresar";
            tra.Translations["ConversationAddedAccount"] = "El usuario ya puede participar en esta conversación.";
            tra.Translations["FilterDiscussions"] = "discutir";
            tra.Translations["CompletedEverything"] = "Parece que has terminado todas las tareas que tenías asignadas. ¿Se siente tan bien como parece?";
            tra.Translations["AssignmentComplete"] = "COMPLETAR";
            tra.Translations["Date_DayChar"] = "d";
            tra.Translations["WebDocument"] = "Documento";
            tra.Translations["ValidationInvalidNumber"] = "La respuesta debe ser un número válido";
            tra.Translations["NameHelp"] = "Las personas podrán ver tu Nombre de Usuario";
            tra.Translations["Profile_HandleUsed"] = "El alias '{0}' ya está en uso";
            tra.Translations["JoinButtonText"] = "Unirse a {0}";
            tra.Translations["General_PasswordWatermark"] = "Contraseña";
            tra.Translations["SearchOrganizer"] = "profesor o personal administrativo";
            tra.Translations["AgreementSigning_Status"] = "Estado";
            tra.Translations["DeviceNoEmail"] = "No fue posible enviar el correo electrónico desde tu dispositivo";
            tra.Translations["Register_InvalidEmail"] = "La dirección de correo ingresado no parece ser válido";
            tra.Translations["Verify"] = "Verificar";
            tra.Translations["OccasionCalendarAllowTitle"] = "Por favor Permite el Acceso al Calendario";
            tra.Translations["AddPost"] = "agregar publicación";
            tra.Translations["OnDemandFormsGenerate"] = "Generar y Enviar";
            tra.Translations["OccasionValidateAttendees"] = "Debes especificar el número de asistentes.";
            tra.Translations["NoPins"] = "Parece que ninguno de los directores ha marcado algo aún.";
            tra.Translations["LoggingIn"] = "Ingresando..";
            tra.Translations["FeedbackAndIdeas"] = "Ideas y Sugerencias";
            // A key containing a space, paired with the singular "naming_Assigned Packet" further
            // down.
            tra.Translations["naming_Assigned Packets"] = "Paquetes Asignados";
            tra.Translations["CompletedDocuments"] = "Completado(a) {0}";
            tra.Translations["NameWatermark"] = "Tu Nombre Real";
            tra.Translations["ProgramViewSchedule"] = "Ver Horario";
            tra.Translations["AboutTalrolio"] = "Acerca de {0}";
            tra.Translations["Welcome"] = "Bienvenido";
            tra.Translations["General_Yes"] = "Si";
            tra.Translations["OtherPlaceholder"] = "Ingrese Otro Texto";
            tra.Translations["TabFooterPins"] = "Marcados";
            tra.Translations["AddPhoto"] = "agregar foto";
            tra.Translations["naming_Conversation"] = "Conversación";
            tra.Translations["Profile_UploadFailed"] = "No fue posible cargar la foto, el resto del perfil será guardado";
            tra.Translations["PickAPhoto"] = "Selecciona una Foto";
            tra.Translations["ConnectionTimeOut"] = "Tiempo de conexión caducado";
            tra.Translations["TermsShort"] = "Terminos";
            tra.Translations["ProgramsNoAssignment"] = "Ninguno Asignado";
            tra.Translations["General_Notice"] = "Aviso";
            tra.Translations["SearchMember"] = "en una de sus clases";
            tra.Translations["Date_SecondChar"] = "s";
            tra.Translations["FormOther"] = "Otro(a)";
            tra.Translations["ProgramStart"] = "Empezar {0}";
            tra.Translations["SESSION"] = "SESIÓN";
            tra.Translations["ReplyingTo"] = "Respondiendo A {0}";
            tra.Translations["LastNameWatermark"] = "Apellido";
            tra.Translations["General_No"] = "No";
            tra.Translations["OccasionAddSuccess"] = "¿Agregaste exitósamente el/la {0} a tu calendario?";
            tra.Translations["General_EditItem"] = "Editar {0}";
            tra.Translations["MentionedInComment_Description"] = "Alguien te mencionó en un comentario.";
            tra.Translations["Season_Spring"] = "Primavera";
            tra.Translations["IdentitySubHeader"] = "Por favor ingresa tu información";
            tra.Translations["AgreementSigning_UnableToFindInstance"] = "No fue posible obtener tu versión de {0}. Por favor intenta con la opción de correo electrónico.";
            tra.Translations["General_Leave"] = "Abandonar";
            tra.Translations["GroupRequestSuccess"] = "Se ha enviado una solicitud de inscripción.";
            tra.Translations["Date_Hour"] = "hora";
            tra.Translations["DisplayNameWatermark"] = "Nombre para mostrar";
            tra.Translations["OnlyTextPosts"] = "Sólo Publicaciones de Texto";
            tra.Translations["ProgramExpiredMessage"] = "Este {0} ya pasó";
            tra.Translations["SearchCharRequired"] = "Se requieren por lo menos {0} caracteres para la búsqueda";
            tra.Translations["LoadLater"] = "Cargar Después..";
            tra.Translations["naming_Divisions"] = "Divisiones";
            tra.Translations["CreateYourAccount"] = "Crear tu Cuenta";
            tra.Translations["ACTIONS"] = "ACCIONES";
            tra.Translations["Registering"] = "Creando Cuenta..";
            tra.Translations["OccasionCalendarAllowMessage"] = "{0} se gestionan mejor con tu calendario personal.";
            tra.Translations["Register_MissingTalrolio"] = "Debes seleccionar un {0}";
            tra.Translations["BulletinMarkUnread"] = "Marcar como No Leído";
            tra.Translations["General_Delete"] = "Borrar";
            tra.Translations["ViewPins"] = "Ver Marcados";
            tra.Translations["General_Select"] = "Seleccionar";
            tra.Translations["LanguageLogOutWarning"] = "Nota:  Si sales de la aplicación, tu configuración será reiniciada.";
            tra.Translations["naming_Owners"] = "Propietarios";
            tra.Translations["naming_Participants"] = "Paticipantes";
            tra.Translations["NoForms"] = "Parece que no hay artículos para este filtro.";
            tra.Translations["naming_Groups"] = "Grupos";
            tra.Translations["OccasionSelect"] = "Reclamar";
            tra.Translations["ViewAccountSettings"] = "Ver Configuración de la Cuenta";
            tra.Translations["ViewAllCompleted"] = "Ver Todo lo Completado";
            tra.Translations["AssignmentAddDownloadConfirm"] = "Si, está en mi Calendario";
            tra.Translations["HaveAccessCode"] = "¿Tienes un código de acceso?";
            tra.Translations["Remarks"] = "Observaciones";
            // "d MMM" is a custom date format for DateTime.ToString. The abbreviated month name
            // comes from the culture used for formatting, not from this table, so Spanish month
            // names need a Spanish culture passed to the formatting call.
            tra.Translations["Date_ShortMonthDay"] = "d MMM";
            // A composite format whose items carry date format strings. In "{1:d MMM, yyyy}" the
            // comma follows the colon, so it is part of the format string, not an alignment. It
            // needs two date arguments: the first is shown as day and short month, the second as
            // day, short month, a comma and a four-digit year.
            tra.Translations["DateRangeLong_DiffMonth"] = "{0:d MMM} - {1:d MMM, yyyy}";
            tra.Translations["Date_HourChar"] = "h";
            tra.Translations["SearchDelegate"] = "asociado con {0}";
            tra.Translations["FormUpdate"] = "Actualizar";
            tra.Translations["BulletinDocumentCreated"] = "Fue creado para ti el documento '{0}' y aparecerá en pocos minutos. ";
            tra.Translations["MediaDeleteQuestion"] = "¿Estás seguro que quieres eliminar este elemento?";
            tra.Translations["PinItem"] = "Marcar {0}";
            tra.Translations["OccasionChangedWarning"] = "El elemento ha cambiado desde tu última descarga";
            tra.Translations["FilterOccasionList"] = "lista";
            tra.Translations["LatestVersionAndroid"] = "Por favor descarga la última versión en el Play Store (Tienda de Android)";
            tra.Translations["ResetPasswordHere"] = "Restablecer Contraseña";
            tra.Translations["ModerationWarning"] = "El elemento fue enviado para aprobación. Por favor dale un tiempo a los moderadores para que lo procesen.";
            tra.Translations["AssignmentCalendarAllowTitle"] = "Por favor Permite el Acceso al Calendario";
            tra.Translations["General_Cancel"] = "Cancelar";
            tra.Translations["INFORMATION"] = "INFORMACIÓN";
            tra.Translations["FirstNameWatermark"] = "Primer nombre";
            tra.Translations["Post_SelectTerm"] = "Seleccionar {0}";
            tra.Translations["ProgramExpired"] = "{0} Expiró";
            tra.Translations["GroupConfirmLeave"] = "¿Estás seguro que deseas abandonar '{0}'?";
            tra.Translations["ViewAllActivity"] = "Ver Toda la Actividad";
            tra.Translations["ApprovalDenied"] = "Aprobación Denegada";
            tra.Translations["PrivacyShort"] = "Privacidad";
            tra.Translations["OccasionEnds"] = "FIN";
            tra.Translations["Date_JustNow"] = "justo ahora";
            tra.Translations["CreatePersonalAccount"] = "Crear tu cuenta personal";
            tra.Translations["FilterCurrent"] = "actual";
            tra.Translations["OccasionRsvpNotNeeded"] = "La respuesta no es requerida.";
            tra.Translations["naming_HOAs"] = "HOAs";
            tra.Translations["Profile_UploadingPhoto"] = "Cargando Foto";
            tra.Translations["General_ErrorSearching"] = "Error al buscar, por favor intenta de nuevo.";
            tra.Translations["FilterAvailablePrograms"] = "disponible";
            tra.Translations["AssignmentAddSuccessTitle"] = "¿Se descargó exitósamente?";
            tra.Translations["FilterPending"] = "pendiente";
            tra.Translations["General_Archive"] = "Archivo";
            tra.Translations["ProvideAccessCode"] = "Por favor ingresa tu código de acceso.";
            tra.Translations["AssignmentChange"] = "Cambiar";
            tra.Translations["Login_DontHaveAccount"] = "¿No tienes una cuenta?";
            tra.Translations["General_NoThanks"] = "No Gracias";
            tra.Translations["General_Deleting"] = "Borrando..";
            tra.Translations["CannotPin"] = "No puedes marcar este elemento. Sólo los elementos públicos pueden ser marcados.";
            tra.Translations["FindEntity"] = "Encontrar {0}";
            tra.Translations["Date_Minutes"] = "mins";
            tra.Translations["OccasionRsvpNone"] = "Tu no has respondido.";
            tra.Translations["Register_AlreadyHaveAccount"] = "¿Ya tienes una cuenta?";
            tra.Translations["PinCategoryFail"] = "Error obteniendo las Categorías de Marcado";
            tra.Translations["NoComments"] = "No se Encontraron Comentarios, ¿Por qué no ser el primero?";
            tra.Translations["PushMessage"] = "{0} te notificará cuando te sean enviados nuevos boletínes, documentos y mensajes.";
            tra.Translations["naming_Project"] = "Proyecto";
            tra.Translations["AssignmentCalendarAllowMessage"] = "{0} son más fáciles cuando se integran con tu calendario personal.";
            tra.Translations["General_MustProvideText"] = "Debes ingresar el texto";
            tra.Translations["DenyPost"] = "Rechazar Publicación";
            tra.Translations["OccasionCalendarDeniedTitle"] = "Acceso Denegado";
            tra.Translations["naming_Family Member"] = "Miembro de la Familia";
            tra.Translations["UploadStatus"] = "ESTADO DE CARGA";
            tra.Translations["naming_Manager"] = "Director";
            tra.Translations["naming_Prospects"] = "Expectativas";
            tra.Translations["Register_HandleInUse"] = "El alias ingresado ya está en uso";
            tra.Translations["MediaReportedRevert"] = "Tu reporte ha sido retirado.";
            tra.Translations["Register_SignInHere"] = "Ingresa aquí.";
            tra.Translations["FeedTargetTerm"] = "{0}";
            tra.Translations["Register_MissingCode"] = "Debes ingresar un Código de Acceso";
            tra.Translations["FilterCompletedAssignmentCompleted"] = "COMPLETADO";
            tra.Translations["AgreementWarning_MissingHeader"] = "Falta el usuario que firma";
            tra.Translations["naming_Student"] = "Estudiante";
            tra.Translations["DISCLAIMERS"] = "ANUNCIOS";
            tra.Translations["Register_MissingName"] = "Debes ingresar tu nombre";
            tra.Translations["naming_Renter"] = "Arrendatario";
            tra.Translations["NoAvailableGroups"] = "Parece que no hay ningún {0} disponible para unirse.";
            tra.Translations["OccasionClaimedByMe"] = "Reclamado Por Ti";
            tra.Translations["Next"] = "Siguiente";
            tra.Translations["DocumentEmpty"] = "¡Parece que aún no tienes documentos para firmar!";
            tra.Translations["naming_Schools"] = "Colegios";
            tra.Translations["General_WritePost"] = "Escribir una publicación..";
            tra.Translations["Register_MissingField"] = "Debes llenar todos los campos";
            tra.Translations["Register_MissingPassword"] = "Debes ingresar una contraseña";
            tra.Translations["Register_HandleNotValidated"] = "No se pudo validar el alias/usuario, por favor intenta nuevamente.";
            tra.Translations["FormSubmit"] = "Enviar";
            tra.Translations["OccasionSummary"] = "Resumen";
            tra.Translations["Register_HaveAccountOrCode"] = "¿Tienes una cuenta o un código?";
            tra.Translations["CopyrightLabel"] = "Derechos:";
            tra.Translations["naming_Forms"] = "Formularios";
            tra.Translations["Photo_PreparingFail"] = "No fue posible iniciar la carga. Por favor intenta nuevamente en un momento.";
            tra.Translations["ReadyToJoin"] = "¿Estás listo para unirte?";
            tra.Translations["OccasionDelegateNotice"] = "Responder en nombre de las personas anotadas.";
            tra.Translations["AssignmentPutBack"] = "PONER DE VUELTA";
            // Placeholder {1} appears before {0} in the text. string.Format(text, "Acuerdo", 2)
            // gives "2 usuarios deben estar disponibles para firmar el documento Acuerdo.", so
            // argument order follows the indexes, not the reading order.
            tra.Translations["AgreementWarning_MissingDescription"] = "{1} usuarios deben estar disponibles para firmar el documento {0}.";
            tra.Translations["EmailAgain"] = "Enviar el Correo Nuevamente";
            tra.Translations["naming_HOA"] = "HOA";
            tra.Translations["OccasionAddDownloadConfirm"] = "Si, está en mi Calendario";
            tra.Translations["PrivacyOnly"] = "Privacidad";
            tra.Translations["General_Post"] = "Publicación";
            tra.Translations["naming_Teachers"] = "Profesores";
            tra.Translations["Me"] = "Yo";
            tra.Translations["naming_Area"] = "Zona";
            tra.Translations["naming_Managers"] = "Directores";
            tra.Translations["MustAcceptTerms"] = "Deber aceptar los términos para poder crear una cuenta.";
            tra.Translations["General_NoResultsFor"] = "No se encontraron resultados para: {0}";
            tra.Translations["FormViewAnswers"] = "Ver Respuestas";
            tra.Translations["Video_Preparing"] = "Preparando video..";
            tra.Translations["ProgramsAcceptedTitle"] = "{0} Comenzó";
            tra.Translations["FormFillOut"] = "Llenar";
            tra.Translations["ConversationAddAccount"] = "Agregar persona";
            tra.Translations["DocumentViewer"] = "VISOR DE DOCUMENTOS";
            tra.Translations["OccasionUpdated"] = "{0} Se ha Actualizado Correctamente";
            tra.Translations["Responded"] = "Has respondido.";
            tra.Translations["General_UploadPhoto"] = "Cargar Foto";
            tra.Translations["ForgotYourPassword"] = "¿Olvidaste tu contraseña?";
            tra.Translations["naming_Renters"] = "Arrendatarios";
            tra.Translations["Login_RegisterHere"] = "Regístrate aquí.";
            tra.Translations["General_Remove"] = "Eliminar";
            tra.Translations["Doc_Bounced"] = "No fue posible enviar el correo a {0}, el correo ha rebotado";
            tra.Translations["naming_Prospect"] = "Expectativa";
            tra.Translations["General_Photos"] = "Fotos";
            tra.Translations["OnboardH2"] = "Vamos al grano";
            tra.Translations["naming_Agreements"] = "Acuerdos";
            tra.Translations["NoGroupActivity"] = "Parece que no tienes ninguna actividad.";
            tra.Translations["General_Update"] = "Actualizar";
            tra.Translations["SearchAssistant"] = "asistente o profesor";
            tra.Translations["naming_Group"] = "Grupo";
            tra.Translations["JoinGroup"] = "Unirse a {0}";
            tra.Translations["OccasionAttend"] = "Asistir";
            tra.Translations["OccasionCalendarDeniedMessage"] = "El acceso al calendario ha sido revocado. Para continuar, por favor ve a la configuración de privacidad del teléfono y habilita el acceso";
            tra.Translations["naming_Packet Config"] = "Configuración de Paquete";
            tra.Translations["FilterMyGroups"] = "mis grupos";
            tra.Translations["OnboardH1"] = "Hola";
            tra.Translations["General_OK"] = "Aceptar";
            tra.Translations["General_UploadVideo"] = "Cargar Video";
            tra.Translations["AgreementSigning_Signer"] = "Firmante";
            tra.Translations["naming_Students"] = "Estudiantes";
            tra.Translations["Register_MissingEmail"] = "Debes ingresar tu correo electrónico";
            // Unlike the other range templates, the first date here uses "MMMM", the full month
            // name, while the second still uses the abbreviated "MMM".
            tra.Translations["DateRangeLong_DiffYear"] = "{0:d MMMM, yyyy} - {1:d MMM, yyyy}";
            tra.Translations["naming_Family Members"] = "Miembros de la Familia";
            tra.Translations["AgreementSigning_ProcessingSignature"] = "Procesando Firma";
            tra.Translations["Privacy"] = "Políticas de Privacidad";
            tra.Translations["Date_AMoment"] = "un momento";
            tra.Translations["Attributions"] = "Reconocimientos y Créditos:";
            tra.Translations["naming_Conversations"] = "Conversaciones";
            tra.Translations["naming_Post"] = "Publicación";
            tra.Translations["FormResponses"] = "Formulario de Respuestas";
            tra.Translations["Settings_Saved"] = "Configuraciones Guardadas";
            tra.Translations["PushOK"] = "Aceptar";
            tra.Translations["DateRangeShort_DiffYear"] = "{0:d MMM, yyyy} - {1:d MMM, yyyy}";
            tra.Translations["FilterSaved"] = "guardado";
            tra.Translations["AppExpired"] = "La Aplicación Expiró";
            tra.Translations["DateRangeShort_DiffMonth"] = "{0:d MMM} - {1:d MMM, yyyy}";
            tra.Translations["Pending"] = "Pendiente";
            tra.Translations["FormViewChangeAnswers"] = "Ver/Cambiar Respuestas";
            tra.Translations["AliasHeader"] = "Actualiza el alias de cada Talrolio del que eres miembro.";
            tra.Translations["naming_Bulletins"] = "Boletínes";
            tra.Translations["Version"] = "Versión:";
            tra.Translations["TabFooterDocs"] = "Docs";
            tra.Translations["General_Upload"] = "Cargar";
            tra.Translations["FilterCompletedAssignments"] = "terminado";
            tra.Translations["FeedTargetProject"] = "{0}";
            tra.Translations["MediaDownloadStarted"] = "La descarga ha comenzado. Una vez se haya completado, se mostrará en tu álbum de fotos.";
            tra.Translations["OccasionNoClaimed"] = "Todavía no has reclamado nada.";
            tra.Translations["AgreementWarning_CompleteHeader"] = "{0} Completar";
            tra.Translations["General_LoadingVideo"] = "Cargando Video..";
            tra.Translations["naming_Owner"] = "Propietario";
            tra.Translations["EmailToSign"] = "Enviar el Correo para Firmar";
            tra.Translations["Profile_ErrorImageLoad"] = "Error cargando la imagen, por favor intenta nuevamente.";
            tra.Translations["Photo_Preparing"] = "Preparando foto..";
            tra.Translations["Date_Minute"] = "min";
            tra.Translations["CommentAddedToOwned_Description"] = "Alguien comentó en tus publicaciones.";
            // The slash is part of the key itself; the plural counterpart is
            // "naming_Parents/Guardians".
            tra.Translations["naming_Parent/Guardian"] = "Padre/Acudiente";
            tra.Translations["NoOccasions"] = "Parece que no hay elementos para este filtro.";
            tra.Translations["General_UnArchive"] = "Desarchivar";
            tra.Translations["AssignmentChangeDate"] = "Cambiar Fecha";
            tra.Translations["naming_Teacher"] = "Profesor";
            tra.Translations["NoConversations"] = "Parece que no has comenzado ningún(a) {0}.";
            tra.Translations["OccasionAttendees"] = "Asistentes";
            tra.Translations["AssignmentCalendarDeniedMessage"] = "El acceso al calendario ha sido revocado. Para continuar, por favor ve a la configuración de privacidad del teléfono y habilita el acceso";
            tra.Translations["OccasionResponse"] = "{0} Respuesta";
            tra.Translations["PinnedItems"] = "Artículos Marcados";
            tra.Translations["LoadingMore"] = "Cargando..";
            // Two placeholders plus a trailing space. string.Format(text, 3, "boletos") gives "No
            // puedes reclamar mas de 3 boletos. " with the space kept. "OccasionValidateMaxItems"
            // holds the same sentence without the trailing space.
            tra.Translations["OccasionMaxWarning"] = "No puedes reclamar mas de {0} {1}. ";
            tra.Translations["TakeNewVideo"] = "Grabar un Video";
            tra.Translations["LoadMore"] = "Cargar Mas";
            tra.Translations["Date_Years"] = "años";
            tra.Translations["PushNotNow"] = "No Ahora";
            tra.Translations["Notification"] = "Notificación";
            tra.Translations["OccasionDelegateHead"] = "Incluir en SRC";
            tra.Translations["ALERT_SINGLE_CHANGED"] = "El/La {0} '{1}' fue actualizado(a) en {2}";
            tra.Translations["Date_Month"] = "Mes";
            tra.Translations["TabFooterForms"] = "Formularios";
            tra.Translations["OccasionNoEvents"] = "No hay Eventos";
            tra.Translations["FilterCompletedAssignmentSkipped"] = "OMITIDO";
            tra.Translations["MediaDelete_Spam"] = "Borrar por spam";
            tra.Translations["PushTitle"] = "Por favor Activa las Notificaciones";
            tra.Translations["ValidationInvalidLink"] = "La respuesta debe ser un link válido";
            tra.Translations["MYHAVENS"] = "MI(S) {0}";
            tra.Translations["VersionNotSupported"] = "Esta versión de la aplicación ya no tiene soporte.";
            tra.Translations["Doc_Viewed"] = "Visto por {0}";
            tra.Translations["ValidationInvalidDate"] = "Debes seleccionar una fecha válida";
            tra.Translations["AssignmentsCompleted"] = "Completado(a)";
            tra.Translations["naming_Packet Configs"] = "Configuraciones de Paquete";
            tra.Translations["GroupLeaveSuccess"] = "¡Has abandonado {0}!";
            // string.Format(text, 3, 4) gives "3 de 4 Completado(s)". The first argument is the
            // done count and the second the total, per the index order.
            tra.Translations["OfCompleted"] = "{0} de {1} Completado(s)";
            tra.Translations["UpdateSeat"] = "Actualizar {0}";
            tra.Translations["naming_Occasion"] = "Ocasión";
            tra.Translations["Date_Second"] = "seg";
            tra.Translations["NoDirectory"] = "Parece que no hay elementos para este filtro.";
            tra.Translations["General_TagSomeone"] = "Etiqueta a alguien..";
            tra.Translations["naming_Areas"] = "Zonas";
            tra.Translations["ENGAGE"] = "PARTICIPAR";
            tra.Translations["CommentAddedToParticipating_Description"] = "Alguien comentó en una publicación en la que has comentado";
            tra.Translations["BROWSE"] = "NAVEGAR";
            tra.Translations["WelcomeBack"] = "Bienvenido de vuelta a {0}";
            tra.Translations["NoBulletins"] = "Parece que no hay artículos para este filtro.";
            tra.Translations["naming_Home Owners"] = "Dueños de Casa";
            // Three placeholders. string.Format(text, 2, "Fotos", "Grupo") gives "2 nuevo(a) Fotos
            // agregado(s) en Grupo". The "(a)" and "(s)" endings are literal and do not change
            // with the number.
            tra.Translations["ALERT_MULTIPLE"] = "{0} nuevo(a) {1} agregado(s) en {2}";
            tra.Translations["General_Sending"] = "Enviando..";
            tra.Translations["OccasionIncludingSelf"] = "Incluyéndome";
            tra.Translations["General_ReportInappropriate"] = "Reportar como Spam/Inapropiado";
            tra.Translations["FeedTargetPrincipal"] = "{0}";
            tra.Translations["OccasionDecline"] = "Rechazar";
            tra.Translations["OccasionLocation"] = "Ubicación";
            tra.Translations["OccasionValidateMinItems"] = "Debes reclamar al menos {0} {1}.";
            tra.Translations["You"] = "Tu";
            tra.Translations["AgreementSigning_Name"] = "Nombre";
            tra.Translations["ViewOrSign"] = "Ver o Firmar";
            tra.Translations["ProgramsAcceptedMessage"] = "El {0} ha sido agendado y tu {1} aparecerá en la pestaña 'actual'.";
            tra.Translations["ProgramCompletedMessage"] = "Has completado este {0}";
            tra.Translations["General_EmailWatermark"] = "correo@dominio.com";
            // The same template as "DateRangeShort_DiffMonth" under a different key. Each key can
            // be changed on its own without affecting the other.
            tra.Translations["DateRangeShort_SameMonth"] = "{0:d MMM} - {1:d MMM, yyyy}";
            tra.Translations["AgreementWarning_PartialHeader"] = "Parcialmente Firmado";
            tra.Translations["PushSettingWhen"] = "Recibir notificaciones cuando:";
            tra.Translations["LoadPrevious"] = "Cargar Anterior";
            tra.Translations["Date_Hours"] = "horas";
            tra.Translations["LeaveGroup"] = "Abandonar {0}";
            tra.Translations["TabFooterPrograms"] = "{0}";
            tra.Translations["naming_Owner Types"] = "Tipos de Propietarios";
            tra.Translations["MediaDownloadError"] = "Error descargando la foto :(";
            tra.Translations["TabFooterStaffHome"] = "Inicio";
            tra.Translations["Season_Fall"] = "Otoño";
            tra.Translations["Date_AgoSuffix"] = "atrás";
            tra.Translations["ApprovalPending"] = "Aprobación Pendiente";
            // The value ends with a space. "OccasionAddSuccess" holds the same question without
            // it, so the two keys return different strings.
            tra.Translations["AssignmentAddSuccess"] = "¿Agregaste exitósamente el/la {0} a tu calendario? ";
            tra.Translations["TabFooterMore"] = "Mas";
            tra.Translations["OccasionViewForm"] = "Ver Formulario";
            tra.Translations["Doc_Created"] = "Creado por {0}";
            tra.Translations["naming_School"] = "Colegio";
            tra.Translations["TermsConditions"] = "Términos y Condiciones";
            tra.Translations["Comments"] = "Comentarios";
            tra.Translations["TabFooterOccasions"] = "Ocasiones";
            tra.Translations["General_Video"] = "Video";
            tra.Translations["naming_Assigned Packet"] = "Paquete Asignado";
            tra.Translations["OccasionMustClaimMin"] = "Debes reclamar al menos {0} {1}";
            tra.Translations["MediaDelete_Other"] = "Borrar";
            tra.Translations["FilterRecentGroups"] = "reciente";
            tra.Translations["DateRangeLong_SameMonth"] = "{0:d MMMM} - {1:d MMM, yyyy}";
            tra.Translations["AssignmentRevert"] = "DESHACER";
            tra.Translations["naming_Bulletin"] = "Boletín";
            tra.Translations["NoCurrentGroups"] = "Parece que no estás en ningún(a) {0}. Revisa los grupos disponibles.";
            tra.Translations["naming_Parents/Guardians"] = "Padres/Acudientes";
            tra.Translations["naming_Posts"] = "Publicaciones";
            tra.Translations["PhoneDefault"] = "Teléfono Principal";
            tra.Translations["JoinTalrolioMenu"] = "Unirse a {0}..";
            tra.Translations["OnDemandFormsAvailable"] = "Disponible {0}";
            tra.Translations["OccasionMyInventory"] = "Mi(s) {0}";
            tra.Translations["Register_MissingAlias"] = "Debes ingresar un Alias/Usuario";
            tra.Translations["FeedTargetEveryone"] = "todos";
            tra.Translations["AddVideo"] = "agregar video";
            tra.Translations["ApprovePost"] = "Aprobar Publicación";
            tra.Translations["YourResponseFormat"] = "Tu respuesta: {0}";
            tra.Translations["Season_Summer"] = "Verano";
            tra.Translations["Faction_MyFactions"] = "Mi(s) {0}";
            tra.Translations["naming_Agreement"] = "Acuerdo";
            tra.Translations["ValidationOnlyOneAllowed"] = "Solo puedes escoger una respuesta";
            tra.Translations["NotResponded"] = "No has respondido todavia.";
            tra.Translations["OnDemandForms"] = "Formularios Bajo Demanda";
            tra.Translations["OccasionTentative"] = "Provisional";
            tra.Translations["SearchFaction"] = "miembro del colegio";
            tra.Translations["Copyright"] = "Derechos © 2016 Brightfield Labs, LLC";
            tra.Translations["FeedTargetOnlyMe"] = "solo yo";
            tra.Translations["FeedTargetGroup"] = "{0}";
            tra.Translations["General_WriteCaption"] = "Escribir una anotación..";
            tra.Translations["AgreementSigning_Description"] = "Descripción";
            tra.Translations["Profile_Saved"] = "Perfil actualizado exitósamente.";
            tra.Translations["SearchPlaceholder"] = "encontrar a alguien para conversar";
            tra.Translations["Profile_DoUpdateAliases"] = "Actualizar Alias";
            tra.Translations["SignOut"] = "Cerrar Sesión";
            tra.Translations["CreateAccount"] = "Crear Cuenta";
            tra.Translations["NoOnDemandForms"] = "Parece que no hay elementos disponibles.";
            tra.Translations["FindTalrolioTitle"] = "Encontrar {0}";
            tra.Translations["RegisteringTakeAMin"] = "Creando Cuenta. Esto puede tardar un poco.";
            tra.Translations["About"] = "Acerca de";
            tra.Translations["SearchPrincipal"] = "en la misma clase";
            tra.Translations["RecoverPassword"] = "Recuperar Contraseña";
            tra.Translations["FilterOccasionSchedule"] = "horario";
            tra.Translations["PushSettings"] = "Subir Configuración";
            tra.Translations["General_UnableToSubmit"] = "No fue posible procesar la petición solicitada. Por favor intenta nuevamente en un momento.";
            tra.Translations["PickAVideo"] = "Selecciona un Video";
            tra.Translations["OccasionRsvpTentative"] = "Has sido catalogado como provisional.";
            tra.Translations["OccasionAddSuccessTitle"] = "¿Se ha descargado exitósamente?";
            tra.Translations["PleaseSignIn"] = "Por favor ingresa para acceder a tu cuenta.";
            tra.Translations["naming_Owner Type"] = "Tipo de Propietario";
            tra.Translations["AccessCodeWatermark"] = "Código de Acceso";
            tra.Translations["Comment_WriteRemark"] = "Escribir una Observación..";
            tra.Translations["ViewActivity"] = "Ver Actividad";
            tra.Translations["ValidationInvalidEmail"] = "La respuesta debe ser un correo electrónico válido";
            tra.Translations["OccasionValidateMaxItems"] = "No puedes reclamar mas de {0} {1}.";
            tra.Translations["AgreementWarning_PartialDescription"] = "Todos los involucrados deben firmar este {0} antes de que este sea completado";
            tra.Translations["MoveUp"] = "Mover Arriba";
            tra.Translations["GenerateForm"] = "Generar Formulario";
            tra.Translations["PopupDone"] = "Completado";
            tra.Translations["General_Processing"] = "Procesando..";
            tra.Translations["LanguagePleaseSelect"] = "Selecciona tu idioma preferido de los lenguajes disponibles.";
            tra.Translations["General_LoadingPhoto"] = "Cargando Foto..";
            tra.Translations["HELPANDSETTINGS"] = "CONFIGURACIÓN Y AYUDA";
            tra.Translations["ViewSigned"] = "Ver {0} firmados";
            tra.Translations["ProgramNotStartedMessage"] = "No has iniciado este {0}";
            tra.Translations["UseAccessCode"] = "Usar Código de Acceso";
            tra.Translations["OccasionRsvpDeclined"] = "Tu lo has rechazado.";
            tra.Translations["Date_Seconds"] = "segs";
            tra.Translations["Doc_Signed"] = "Firmado Digitalmente por {0}";
            tra.Translations["ProgramInstructions"] = "Instrucciones";
            tra.Translations["Comment_WriteComment"] = "Escribir un Comentario..";
            // Three placeholders. The second sits inside literal single quotes:
            // string.Format(text, "a", "b", "c") gives "El/La a 'b' fue agregado(a) en c".
            tra.Translations["ALERT_SINGLE"] = "El/La {0} '{1}' fue agregado(a) en {2}";
            tra.Translations["Terms"] = "Términos";
            tra.Translations["ProgramStartedMessage"] = "Has comenzado este {0}";
            tra.Translations["LatestVersionIOS"] = "Por favor descarga la última versión en el App Store (Tienda de IPhone)";
            tra.Translations["MediaDeleted"] = "Elemento en Cola para ser borrado. Este desaparecerá en un momento.";
            tra.Translations["MediaReported"] = "El elemento se eliminará de tu historial. Nuestro equipo revisará el elemento publicado lo más rápido posible.";
            tra.Translations["General_UnableToLoad"] = "No fue posible cargar el elemento solicitado. Por favor intenta nuevamente en un momento.";
            tra.Translations["naming_Form"] = "Formulario";
            tra.Translations["AliasWatermark"] = "Tu Alias/Usuario";
            tra.Translations["IdentityHeader"] = "Ingresa Tu Identidad";
            tra.Translations["OccasionClaimed"] = "Reclamado";
            tra.Translations["OccasionNotClaimed"] = "No Reclamado";
            tra.Translations["ViewCompleted"] = "Ver Completados";
            tra.Translations["DoUpdateLanguage"] = "Actualizar idioma";
            tra.Translations["FilterOccasionMine"] = "mis src";
            tra.Translations["GroupJoinSuccess"] = "¡Te has unido a {0}!";
            tra.Translations["PinCategoryTo"] = "Para: {0}";
            tra.Translations["Language"] = "Idioma";
            // The finished table is returned to GenerateDefaultTranslations, which stores it under
            // its culture field.
            return tra;
        }

    }
}

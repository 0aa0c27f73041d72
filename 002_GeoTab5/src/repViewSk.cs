/*
 * Gives the report viewer its Slovak interface texts by implementing IReportViewerMessages. Each
 * property returns a fixed string, which a ReportViewer shows in its toolbar tooltips, menu items,
 * search and parameter prompts and status messages when an instance is set as its Messages.
 */
using Microsoft.Reporting.WinForms;

namespace GeoTab5
{
    /// <summary>Texty prehliadača zostáv v slovenčine.</summary>
    public class repViewSk : IReportViewerMessages
    {
        /// <summary>
        /// The back button and the back menu item share one text, as do several other button and
        /// menu pairs below.
        /// </summary>
        public string BackButtonToolTip => "Späť";
        public string BackMenuItemText => "Späť";
        public string ChangeCredentialsText => "Zmeniť prihlasovacie údaje";
        public string CurrentPageTextBoxToolTip => "Aktuálna strana";
        public string DocumentMapButtonToolTip => "Mapa dokumentu";
        public string DocumentMapMenuItemText => "Mapa dokumentu";
        public string ExportButtonToolTip => "Export";
        public string ExportMenuItemText => "Export";
        /// <summary>
        /// Shown for the false and true choices of boolean report parameters.
        /// </summary>
        public string FalseValueText => "Nie";
        public string FindButtonText => "Hľadať";
        public string FindButtonToolTip => "Hľadať text";
        public string FindNextButtonText => "Ďalší";
        public string FindNextButtonToolTip => "Hľadať ďalší výskyt";
        public string FirstPageButtonToolTip => "Prvá strana";
        public string LastPageButtonToolTip => "Posledná strana";
        public string NextPageButtonToolTip => "Nasledujúca strana";
        /// <summary>
        /// Reported when a repeated search finds no further match, unlike TextNotFound, which is
        /// for a search that finds nothing at all.
        /// </summary>
        public string NoMoreMatches => "Ďalší výskyt sa nenašiel.";
        /// <summary>
        /// Label of the checkbox that sets a parameter to null, while NullValueText is how a null
        /// value is displayed.
        /// </summary>
        public string NullCheckBoxText => "Prázdne";
        public string NullValueText => "Prázdne";
        /// <summary>
        /// Word placed between the current page and the page count, giving for example "3 z 12".
        /// </summary>
        public string PageOf => "z";
        public string PageSetupButtonToolTip => "Nastavenie strany";
        public string PageSetupMenuItemText => "Nastavenie strany";
        public string ParameterAreaButtonToolTip => "Parametre";
        /// <summary>
        /// Prompts used together with ChangeCredentialsText when the report asks for data-source
        /// credentials.
        /// </summary>
        public string PasswordPrompt => "Heslo:";
        public string PreviousPageButtonToolTip => "Predchádzajúca strana";
        public string PrintButtonToolTip => "Tlač";
        public string PrintLayoutButtonToolTip => "Rozloženie tlače";
        public string PrintLayoutMenuItemText => "Rozloženie tlače";
        public string PrintMenuItemText => "Tlač";
        /// <summary>
        /// Displayed while the report is being processed.
        /// </summary>
        public string ProgressText => "Pripravujem zostavu...";
        public string RefreshButtonToolTip => "Obnoviť";
        public string RefreshMenuItemText => "Obnoviť";
        public string SearchTextBoxToolTip => "Hľadaný text";
        /// <summary>
        /// Placeholder in a parameter list before a value is chosen; SelectAll is the item that
        /// ticks every value of a multi-value list.
        /// </summary>
        public string SelectAValue => "<vyberte hodnotu>";
        public string SelectAll => "(vybrať všetko)";
        public string StopButtonToolTip => "Zastaviť";
        public string StopMenuItemText => "Zastaviť";
        public string TextNotFound => "Text sa nenašiel.";
        public string TotalPagesToolTip => "Počet strán";
        public string TrueValueText => "Áno";
        public string UserNamePrompt => "Meno:";
        public string ViewReportButtonText => "Zobraziť zostavu";
        public string ViewReportButtonToolTip => "Zobraziť zostavu";
        public string ZoomControlToolTip => "Zväčšenie";
        public string ZoomMenuItemText => "Zväčšenie";
        /// <summary>
        /// Zoom presets that fit the page width or the whole page.
        /// </summary>
        public string ZoomToPageWidth => "Šírka strany";
        public string ZoomToWholePage => "Celá strana";
    }
}

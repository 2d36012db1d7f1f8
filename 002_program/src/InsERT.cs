/*
 * Declares managed views of COM interfaces and enums used to start an application session and then
 * create or open documents, contractors and goods through it. Control starts at _GT, whose
 * properties carry server, database, user, operator and authentication settings before Uruchom
 * returns an Aplikacja. Casting that result to Subiekt exposes the window and three managers, and
 * each manager hands back document, contractor or goods objects. Every type carries
 * TypeIdentifier, so the runtime matches it to other declarations of the same identity rather than
 * by assembly. The DispId and MarshalAs attributes fix how each call crosses the COM boundary, so
 * they must keep the identifiers and types the COM object expects.
 */
namespace InsERT
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The scope GUID plus name string let the runtime treat this enum as the same type as an
    /// equivalent enum declared elsewhere with that identity, which holds only while member names
    /// and values stay identical.
    /// </summary>
    [TypeIdentifier("f1e91071-83cc-4766-90ba-e038b005ace5", "InsERT.AutentykacjaEnum")]
    public enum AutentykacjaEnum
    {
        gtaAutentykacjaMieszana = 0,
        gtaAutentykacjaWindows = 1
    }

    [TypeIdentifier("f1e91071-83cc-4766-90ba-e038b005ace5", "InsERT.DokFinObiektTypEnum")]
    public enum DokFinObiektTypEnum
    {
        gtaDokFinObiektInstytucja = 3,
        gtaDokFinObiektKontrahent = 1,
        gtaDokFinObiektPracownik = 2,
        gtaDokFinObiektWspolnik = 4
    }

    /// <summary>
    /// Hex and decimal are only notation here; as integers the values are 19, 20, 17, 18, 39, 45,
    /// 46, 41, 42 and 40. Each crosses COM as that int, so renumbering one changes what the COM
    /// object receives.
    /// </summary>
    [TypeIdentifier("f1e91071-83cc-4766-90ba-e038b005ace5", "InsERT.DokFinTypEnum")]
    public enum DokFinTypEnum
    {
        gtaDokFinTypBP = 0x13,
        gtaDokFinTypBW = 20,
        gtaDokFinTypKP = 0x11,
        gtaDokFinTypKW = 0x12,
        gtaDokFinTypNal = 0x27,
        gtaDokFinTypRozKursDodat = 0x2d,
        gtaDokFinTypRozKursUjemn = 0x2e,
        gtaDokFinTypSplNal = 0x29,
        gtaDokFinTypSplZob = 0x2a,
        gtaDokFinTypZob = 40
    }

    /// <summary>
    /// DefaultMember names Identyfikator, and its getter uses DispId 0, the dispatch value member,
    /// so late-bound callers that read the object itself get this property.
    /// </summary>
    [ComImport, Guid("D12D28A5-A07C-4AB7-BD28-C628A0BC00AA"), TypeIdentifier, DefaultMember("Identyfikator")]
    public interface FinDokument : _Obiekt, _GTA
    {
        object Identyfikator { [DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(61439)]
        void Wyswietl([In] bool bTylkoPokaz = false);
        [DispId(61437)]
        void Drukuj([In] bool czyUI = false);
        /// <summary>
        /// Tytulem is typed string and marshaled as a BSTR, unlike the VARIANT-typed properties on
        /// the other interfaces, so only strings can be assigned to it.
        /// </summary>
        string Tytulem { [DispId(0x79)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x79)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        bool WolnaSplata { [DispId(0x7d)] get; [DispId(0x7d)] [param: In] set; }
        /// <summary>
        /// The enum goes across as its underlying int, so gtaDokFinObiektKontrahent sends 1
        /// alongside the numeric id in lIdObiektu.
        /// </summary>
        [DispId(152)]
        void ObiektPowiazanyWstaw([In] DokFinObiektTypEnum eTypObiektu, [In] int lIdObiektu);
    }

    [ComImport, Guid("BF0A5F02-A66E-4A56-987E-AF9A8E55725D"), TypeIdentifier]
    public interface KontrahenciManager : _GTA
    {
        /// <summary>
        /// Id is marshaled as a VARIANT: a boxed int arrives as VT_I4 and a string as VT_BSTR, and
        /// the COM object decides which kinds it accepts.
        /// </summary>
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Kontrahent WczytajKontrahenta([In, MarshalAs(UnmanagedType.Struct)] object Id);
        /// <summary>
        /// Dispatch ids are scoped to one interface, so the 0x6d used here does not clash with
        /// DodajFS, DodajTowar or Miejscowosc, which reuse 109 on their own interfaces.
        /// </summary>
        [DispId(0x6d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Kontrahent DodajKontrahenta();
    }

    [ComImport, TypeIdentifier, DefaultMember("Identyfikator"), Guid("B0AAA426-35E6-4893-B529-16ED0991D875")]
    public interface Kontrahent : _Obiekt, _GTA
    {
        [DispId(61439)]
        void Wyswietl([In] bool bTylkoPokaz = false);
        [DispId(61435)]
        void Zamknij();
        /// <summary>
        /// Each of these properties is a VARIANT. Assigning a .NET string sends VT_BSTR and null
        /// sends VT_EMPTY, while reads come back as a boxed object that callers must cast or
        /// convert.
        /// </summary>
        object Symbol { [DispId(0x65)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x65)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object Typ { [DispId(0x66)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x66)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object Nazwa { [DispId(0x67)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x67)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object NazwaPelna { [DispId(0x68)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x68)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object Ulica { [DispId(0x69)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x69)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object KodPocztowy { [DispId(0x6c)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x6c)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object Miejscowosc { [DispId(0x6d)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x6d)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object NIP { [DispId(0x70)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x70)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object Email { [DispId(0x73)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x73)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(0xcd)]
        void WyswietlInformatorOKontrahencie();
    }

    [ComImport, TypeIdentifier, Guid("280260B3-08A8-4634-9729-0071888FABFD")]
    public interface Okno : _GTA
    {
        /// <summary>
        /// The bool crosses COM as VARIANT_BOOL, with true as -1 and false as 0, and the marshaler
        /// converts it in both directions.
        /// </summary>
        bool Widoczne { [DispId(2)] get; [DispId(2)] [param: In] set; }
    }

    /// <summary>
    /// Assigned through _GT.Produkt and sent as its int, so gtaProduktSubiekt goes as 1.
    /// Declaration order differs from numeric order, so code should rely on the values and not on
    /// positions.
    /// </summary>
    [TypeIdentifier("f1e91071-83cc-4766-90ba-e038b005ace5", "InsERT.ProduktEnum")]
    public enum ProduktEnum
    {
        gtaProduktGestor = 6,
        gtaProduktGratyfikant = 4,
        gtaProduktMikroGratyfikant = 5,
        gtaProduktRachmistrz = 2,
        gtaProduktRewizor = 3,
        gtaProduktSubiekt = 1
    }

    [ComImport, TypeIdentifier, DefaultMember("Identyfikator"), Guid("B87D03F2-9801-483C-AF9E-B00C2532226E")]
    public interface SuDokument : _Obiekt, _GTA
    {
        object Identyfikator { [DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(61439)]
        void Wyswietl([In] bool bTylkoPokaz = false);
        [DispId(61435)]
        void Zamknij();
        /// <summary>
        /// Pozycje returns this document's SuPozycje collection, so new items are added through its
        /// Dodaj or DodajUslugeJednorazowa rather than on the document itself.
        /// </summary>
        SuPozycje Pozycje { [DispId(0x65)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        object NumerPelny { [DispId(0x69)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        /// <summary>
        /// KontrahentId is a VARIANT, so the assigned value keeps its boxed type; an int id, for
        /// example, goes across as VT_I4.
        /// </summary>
        object KontrahentId { [DispId(0x75)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x75)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object LiczonyOdCenNetto { [DispId(0x77)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x77)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object LiczonyOdCenBrutto { [DispId(120)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(120)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object KategoriaId { [DispId(140)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(140)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object Podtytul { [DispId(0x8e)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x8e)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object Uwagi { [DispId(0x8f)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x8f)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }

    /// <summary>
    /// Every creation method returns the same SuDokument interface, so code after creation need not
    /// know which method produced the document.
    /// </summary>
    [ComImport, Guid("D0253C29-C18B-466C-91FC-B0D29BF38ADB"), TypeIdentifier]
    public interface SuDokumentyManager : _GTA
    {
        [DispId(0x6d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SuDokument DodajFS();
        [DispId(0x71)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SuDokument DodajPA();
        [DispId(0x72)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SuDokument DodajPAi();
        [DispId(0x79)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SuDokument DodajWZv();
        [DispId(0x7b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SuDokument DodajZK();
    }

    /// <summary>
    /// Inheriting IEnumerable lets foreach walk the collection, and for a COM import the runtime
    /// obtains that enumerator from the COM object itself.
    /// </summary>
    [ComImport, DefaultMember("Element"), Guid("011AE43E-3AE7-4141-8FC9-E514AB51CDB2"), TypeIdentifier]
    public interface SuPozycje : _Kolekcja, _GTA, IEnumerable
    {
        /// <summary>
        /// Val is Optional with no default value, so omitting it makes C# pass Type.Missing, which
        /// reaches COM as a missing-argument VARIANT. The result is a bare IDispatch object, so its
        /// members are reached through dynamic or reflection.
        /// </summary>
        [DispId(61438)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Dodaj([In, Optional, MarshalAs(UnmanagedType.Struct)] object Val);
        [DispId(0xa5)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object DodajUslugeJednorazowa();
    }

    /// <summary>
    /// An Aplikacja returned by _GT.Uruchom can be cast to this interface. The cast queries the COM
    /// object and throws InvalidCastException if that object does not support it.
    /// </summary>
    [ComImport, Guid("1AC1D192-883C-4B55-9EF3-19DE0DE3FC68"), DefaultMember("Baza"), TypeIdentifier]
    public interface Subiekt : Aplikacja, _GTA
    {
        Okno Okno { [DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(7)]
        bool Zakoncz();
        object MagazynId { [DispId(15)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(15)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Each manager getter returns a typed interface, so calls on the manager bind through the
        /// declarations in this namespace instead of by name at run time.
        /// </summary>
        SuDokumentyManager SuDokumentyManager { [DispId(0x17)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        KontrahenciManager KontrahenciManager { [DispId(0x18)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        TowaryManager TowaryManager { [DispId(0x19)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, TypeIdentifier, Guid("C5499641-2D26-471A-9552-02888107DCB8"), DefaultMember("Identyfikator")]
    public interface Towar : _Obiekt, _GTA
    {
        [DispId(61439)]
        void Wyswietl([In] bool bTylkoPokaz = false);
        [DispId(61435)]
        void Zamknij();
        object Symbol { [DispId(0x65)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x65)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(160)]
        void WyswietlInformatorOTowarze();
    }

    [Guid("96B9E19D-6BC9-4715-9D2A-A2D01B6458CF"), TypeIdentifier, ComImport]
    public interface TowaryManager : _GTA
    {
        [DispId(0x67)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Towar WczytajTowar([In, MarshalAs(UnmanagedType.Struct)] object Id);
        [DispId(0x6d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Towar DodajTowar();
        [DispId(110)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Towar DodajUsluge();
    }

    /// <summary>
    /// Uruchom takes only two int options, so the server, database, credentials and authentication
    /// mode reach it solely through the properties of this interface.
    /// </summary>
    [ComImport, Guid("A60CB276-B0FB-498E-8885-33B01B4525E9"), TypeIdentifier]
    public interface _GT
    {
        ProduktEnum Produkt { [DispId(3)] get; [DispId(3)] [param: In] set; }
        string Serwer { [DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        string Baza { [DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        string Uzytkownik { [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        string UzytkownikHaslo { [DispId(7)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(7)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        string Operator { [DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(8)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        string OperatorHaslo { [DispId(9)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(9)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The enum is sent as its int, 0 or 1, and no other value is declared.
        /// </summary>
        AutentykacjaEnum Autentykacja { [DispId(11)] get; [DispId(11)] [param: In] set; }
        /// <summary>
        /// Both ints default to 0 when omitted. The result is typed as Aplikacja and needs a cast
        /// to Subiekt to reach its managers and window.
        /// </summary>
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Aplikacja Uruchom([In] int TypDopasowania = 0, [In] int TypUruchomienia = 0);
    }
}

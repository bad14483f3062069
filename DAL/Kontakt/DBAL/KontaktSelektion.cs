/*
 * Holds the bounds of a contact search as public fields, mostly Von/Bis pairs whose defaults span
 * 0 to 999999, an empty string up to a high text value, or are left null.
 */
using DAL.Konstante;
namespace DAL.Kontakt.DBAL {

    public class KontaktSelektion {

        public int AdresseVon = 0;

        public int AdresseBis = 999999;

        public KonstanteItemView Adressart = null;

        public KonstanteItemView AdressartVon = null;

        public KonstanteItemView AdressartBis = null;

        public string AdressgruppeVon = "";

        public string AdressgruppeBis = "zzzzzz";

        public string PLZVon = "";

        public string PLZBis = "99999999";

        public KonstanteItemView PreislisteVon = null;

        public KonstanteItemView PreislisteBis = null;

        public KonstanteItemView BrancheVon = null;

        public KonstanteItemView BrancheBis = null;

        public KonstanteItemView KundengruppeVon = null;

        public KonstanteItemView KundengruppeBis = null;

        public KonstanteItemView VerkaufsgebietVon = null;

        public KonstanteItemView VerkaufsgebietBis = null;

        public int VertreterVon = 0;

        public int VertreterBis = 999999;

        /// <summary>
        /// Left null by default, as are all KonstanteItemView bounds here.
        /// </summary>
        public KonstanteViewList WerbeCodes = null;
    }
}

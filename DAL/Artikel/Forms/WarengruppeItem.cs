/*
 * Wraps a constant for list display: ToString prints Nummer/100 for multiples of 100, else
 * Nummer%100, then Bezeichnung, e.g. 300 gives "3 …", 305 gives "5 …".
 */
using DAL.Konstante;


namespace DAL.Artikel.Forms
{
    class WarengruppeItem
    {
        public KonstanteItemView Warengruppe;

        public WarengruppeItem(KonstanteItemView Warengruppe)
        {
            this.Warengruppe = Warengruppe;
        }
		public override string ToString()
		{
            if (Warengruppe.Nummer % 100 == 0) return (Warengruppe.Nummer / 100).ToString() + " " + Warengruppe.Bezeichnung;
            else return (Warengruppe.Nummer % 100).ToString() + " " + Warengruppe.Bezeichnung; ;
		}
    }
}

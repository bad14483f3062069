/*
 * Keeps activity items ordered by Termin as they are added.
 */
namespace DAL.Aktivität
{
    using DAL.Common;

    public class AktivitätList : DALItemArrayList
    {
        public void Add(AktivitätItem ai)
        {
            if ( ai == null ) return;
     
            // Stops at the first item with a strictly later Termin, so a new item with an equal
            // Termin goes after the existing ones. Null items are ignored.
            int i = 0;
            for(i = 0; i < this.Count; ++i)
                if (((AktivitätItem)this[i]).Termin > ai.Termin)
                    break;
            
            base.Insert(ai,i);
        }
        public void Delete(AktivitätItem ai)
        {
            base.Delete(ai);
        }
    }
}

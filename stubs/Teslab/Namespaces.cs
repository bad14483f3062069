// Stand-in für Namensräume der Teslab-Bibliothek und der Berichtsbibliothek (beide nicht im Projekt),
// die nur importiert werden; sie enthalten keine Typen.
namespace Teslab.Controls { }
namespace Teslab.Controls.Forms { }
namespace Teslab.Controls.Reporting { }
namespace Teslab.Globalisierung { }
namespace Reports { }

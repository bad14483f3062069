using System;
using System.Data;
using System.IO;
using DBAL;
using DBAL.SQL.Client;
using Xunit;

// The data access layer of 008 (ServerConnection, Database, DBAL.SQL.Client) on a server folder of its own.
public class DbalTests : IDisposable
{
	const string Schema =
		"CREATE TABLE [dbo].[Artikel] ( [ID] uniqueidentifier NOT NULL CONSTRAINT [PK_Artikel] PRIMARY KEY CLUSTERED, [Nummer] int NOT NULL,\n" +
		"\t[Bezeichnung] nvarchar(50) NOT NULL DEFAULT (''), [Aktiv] bit NOT NULL, [Preis] float NOT NULL, [Datum] datetime NULL, [Text] nvarchar(max) NULL) ON [PRIMARY]\nGO\n" +
		"INSERT INTO [dbo].[Artikel] ([ID], [Nummer], [Aktiv], [Preis]) VALUES ('{00000000-0000-0000-0000-000000000000}', 0, 0, 0)\nGO\n";

	readonly string Folder = Path.Combine(Path.GetTempPath(), "GalleLin-" + Guid.NewGuid().ToString("N"));
	readonly ServerConnection Server = new ServerConnection();

	public DbalTests()
	{
		Directory.CreateDirectory(Folder);
		Server.Info = new ServerConnectionInfo(Folder, new LoginInfo("sa", "geheim"));
		Server.Open();
		Server.ExecuteSQLQuery("CREATE DATABASE [Galle]");
		Server.ChangeDatabase("Galle");
		Server.CurrentDatabase.ExecuteSQLScript(Schema);
	}

	public void Dispose()
	{
		Server.Close();
		Directory.Delete(Folder, true);
	}

	SqlCommand Command(string Sql, params string[] Columns)
	{
		SqlCommand c = new SqlCommand(Sql);
		c.Connection = Server;
		foreach (string n in Columns)
		{
			SqlDbType t = n == "ID" ? SqlDbType.UniqueIdentifier : n == "Nummer" ? SqlDbType.Int : n == "Aktiv" ? SqlDbType.Bit : n == "Preis" ? SqlDbType.Float : n == "Datum" ? SqlDbType.DateTime : SqlDbType.NVarChar;
			c.Parameters.Add(new SqlParameter("@" + n, t, 0, n));
		}
		return c;
	}

	DataTable Fill(SqlDataAdapter Adapter, DataSet Data)
	{
		Adapter.Fill(Data);
		return Data.Tables["Table"];
	}

	[Fact]
	public void DatabasesAreFilesInTheServerFolder()
	{
		Assert.True(File.Exists(Path.Combine(Folder, "master.db")));
		Assert.True(File.Exists(Path.Combine(Folder, "Galle.db")));
		Assert.Equal("Galle", Server.Database);
		Server.ExecuteSQLQuery("USE master");
		Assert.Equal("master", Server.Database);
		Assert.ThrowsAny<Exception>(() => Server.ChangeDatabase("Fehlt"));
		Assert.Equal("master", Server.Database);
		Server.ChangeDatabase("galle");
		Assert.Equal("Galle", Server.Database);
	}

	[Fact]
	public void AdapterInsertsChangesAndDeletesRows()
	{
		string[] all = { "ID", "Nummer", "Bezeichnung", "Aktiv", "Preis", "Datum" };
		SqlDataAdapter da = new SqlDataAdapter(Command("SELECT * FROM Artikel WHERE ID <> '{00000000-0000-0000-0000-000000000000}' ORDER BY Nummer"));
		da.InsertCommand = Command("INSERT INTO Artikel (ID, Nummer, Bezeichnung, Aktiv, Preis, Datum) VALUES (@ID, @Nummer, @Bezeichnung, @Aktiv, @Preis, @Datum)", all);
		da.UpdateCommand = Command("UPDATE Artikel SET ID = @ID, Nummer = @Nummer, Bezeichnung = @Bezeichnung, Aktiv = @Aktiv, Preis = @Preis, Datum = @Datum WHERE ID = @ID", all);
		da.DeleteCommand = Command("DELETE FROM Artikel WHERE ID = @ID", "ID");

		// FillSchema of the empty result gives the declared types and the key, to make new rows with
		DataSet ds = new DataSet();
		da.FillSchema(ds, SchemaType.Source);
		DataTable t = ds.Tables["Table"];
		Assert.Equal(new[] { t.Columns["ID"] }, t.PrimaryKey);
		Guid a = Guid.NewGuid(), b = Guid.NewGuid();
		DateTime datum = new DateTime(2024, 3, 5, 10, 30, 0);
		t.Rows.Add(a, 1, "Märzen", true, 1.5, datum, null);
		t.Rows.Add(b, 2, "Zwickl", false, 2.0, null, null);
		Assert.Equal(2, da.Update(ds));

		t = Fill(da, ds = new DataSet());
		Assert.Equal(new object[] { a, 1, "Märzen", true, 1.5, datum, DBNull.Value }, t.Rows[0].ItemArray);
		t.Rows[0]["Preis"] = 1.75;
		t.Rows[1].Delete();
		Assert.Equal(2, da.Update(ds));

		t = Fill(da, new DataSet());
		Assert.Equal(1, t.Rows.Count);
		Assert.Equal(1.75, t.Rows[0]["Preis"]);
	}

	[Fact]
	public void BatchFillsSeveralTablesAndAnOutputParameter()
	{
		Server.ExecuteSQLQuery("INSERT INTO Artikel (ID, Nummer, Bezeichnung, Aktiv, Preis) VALUES ('{A0000000-0000-0000-0000-000000000001}', 1, N'Märzen', 1, 1.5)\n" +
			"INSERT INTO Artikel (ID, Nummer, Bezeichnung, Aktiv, Preis) VALUES ('{A0000000-0000-0000-0000-000000000002}', 2, N'Zwickl', 0, 2)");
		SqlCommand cmd = Command(
			"DECLARE @ID uniqueidentifier\n" +
			"IF 'next' = 'next' BEGIN SET @ID = (SELECT TOP 1 ID FROM Artikel ORDER BY Nummer DESC) END\n" +
			"SELECT Name = STR(Nummer, 3) + ' ' + Bezeichnung FROM Artikel WHERE ID = @ID\n" +
			"SELECT ID, Nummer + 1 AS Nächste FROM Artikel WHERE Bezeichnung = 'märzen' SET @Anzahl = (SELECT COUNT(*) FROM Artikel)");
		SqlParameter anzahl = new SqlParameter("@Anzahl", SqlDbType.Int);
		anzahl.Direction = ParameterDirection.Output;
		cmd.Parameters.Add(anzahl);
		SqlDataAdapter da = new SqlDataAdapter(cmd);
		da.TableMappings.Add("Table", "Letzter");
		da.TableMappings.Add("Table1", "Märzen");

		DataSet ds = new DataSet();
		da.Fill(ds);
		Assert.Equal("  2 Zwickl", ds.Tables["Letzter"].Rows[0]["Name"]);
		Assert.Equal(new object[] { new Guid("A0000000-0000-0000-0000-000000000001"), 2 }, ds.Tables["Märzen"].Rows[0].ItemArray);
		Assert.Equal(3, anzahl.Value);
	}

	[Fact]
	public void RestoreGivesBackTheRowsOfTheBackup()
	{
		string file = Path.Combine(Folder, "GalleLin-Backup.dat");
		Server.CurrentDatabase.Backup(file);
		Server.ExecuteSQLQuery("DELETE FROM Artikel");
		Assert.Equal(0, Server.ExecuteScalar("SELECT COUNT(*) FROM Artikel"));

		Server.CurrentDatabase.Restore(file);
		Assert.Equal("Galle", Server.Database);
		Assert.Equal(1, Server.ExecuteScalar("SELECT COUNT(*) FROM Artikel"));
	}
}

/*
 * Edits the commission setup of the worker whose id is in pracId: a default item rate, a default
 * service rate, and lists of per-item and per-group rates. On load it reads lookup lists, the
 * worker's defaults and the existing rows from SQL Server into two DataTables bound to the grids,
 * choosing queries by the sqlProgram setting. Rows are added in memory through the item picker or
 * the group combo and edited in the grids with 0–99 range checks. DodajProwizje then replaces
 * every stored row of a target worker in one transaction, whether saving the current worker or
 * copying to another. Either grid can also be printed through a Drukuj dialog.
 */
namespace Program
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using System.Data.SqlClient;

	public partial class menadzerWylkuczeniaTowary : Form
	{
		public menadzerWylkuczeniaTowary()
		{
			InitializeComponent();
			
		}
		
		/// <summary>
		/// Must hold the worker's id before the form loads, because every load query filters on it
		/// and the default rates are read from Rows[0] of that worker's record, which must exist.
		/// </summary>
		public String pracId = "-1";
		/// <summary>
		/// Holds item rows bound to dgvTowary; rows added here stay in memory until DodajProwizje
		/// writes the grid contents to the database.
		/// </summary>
		DataTable towaryTabela = new DataTable();
		/// <summary>
		/// Holds group rows bound to dgvGrupy, kept only in memory until saved, like towaryTabela.
		/// </summary>
		DataTable grupyTabela = new DataTable();
		

		
		/// <summary>
		/// Scans the programUprawnieniaTabela setting and returns false as soon as a row's upr_id
		/// equals the given code, true when no row matches or when reading the table throws;
		/// BtTowaryDodajClick treats false as a refusal.
		/// </summary>
		private bool uprawnieniaOdczt(string uprawnienie) {
		    
		    try {
		        foreach (DataRow r in global::Program.Properties.Settings.Default.programUprawnieniaTabela.Rows) {
		            if (r["upr_id"].ToString() == uprawnienie) {
		                return false;
		            }
		        }
		        return true;
		    } catch (Exception) {
		        return true;
		    }
		}
		/// <summary>
		/// Uses one connection for all five reads, opened here and closed only after the group grid
		/// is configured.
		/// </summary>
		void MenadzerWylkuczeniaTowaryLoad(object sender, EventArgs e)
		{
			
		    SqlConnection _cn = new SqlConnection(global::Program.Properties.Settings.Default.connectString);
			
			#region   CbMechanik
			_cn.Open();
		    SqlDataAdapter _da = new SqlDataAdapter();
			// The first row is a placeholder with id -1 and name ' Wybierz', whose leading space
			// sorts it first; worker 1 and the current worker are excluded, so the copy target is
			// never the worker being edited.
			_da.SelectCommand = new SqlCommand(
		        @"select '-1' id,' Wybierz'nazwa union all select rezm_id id, rezm_nazwisko+' '+rezm_imie nazwa from zenvodor_wyp__sl_mechnik where rezm_del=0 and rezm_id not in (1,@pracId) order by nazwa", _cn);
			_da.SelectCommand.Parameters.AddWithValue("@pracId", pracId);
		    
		    DataTable mechnik = new DataTable();
		    
		    _da.Fill(mechnik);
		   
		    cbMechanik.ValueMember = "id";
		    cbMechanik.DisplayMember = "nazwa";
		    cbMechanik.DataSource = mechnik;


			#endregion

			#region   CbGrupa
			
			_da = new SqlDataAdapter();
			
			// The derived table lets ORDER BY apply to the whole union, keeping the ' Wybierz'
			// placeholder with id 0 on top; the next two checks replace this query for two other
			// values of the sqlProgram setting.
			String _sql = "select * from (select 0 id,' Wybierz' Nazwa union all select grt_Id,grt_Nazwa  from sl_GrupaTw)as gg order by nazwa";
			
			if(AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO") {
				_sql = @"select 0 id,' Wybierz'nazwa union all SELECT  [Id] ,[Nazwa] FROM [ModelDanychContainer].GrupyAsortymentu order by nazwa ";
			}
			
			if(AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex") {
				// This variant builds the list from distinct tw_grupa values, naming empty or null
				// groups 'Brak' and giving every real group id 1, ordered by id so the placeholder
				// stays first; only cbgrupa.Text is used later, so the ids carry no meaning.
				_sql = @"select 0 id,' Wybierz'nazwa union all SELECT  1 id , case when tw_grupa='' then 'Brak' else isnull(tw_grupa,'Brak') end   nazwa FROM zenvodor_wyp__towary group by tw_grupa order by id, nazwa  ";
			}
			
			
			_da.SelectCommand = new SqlCommand(_sql, _cn);
		    
		    DataTable grupa = new DataTable();
		    
		    _da.Fill(grupa);
		    
		    cbgrupa.ValueMember = "id";
		    cbgrupa.DisplayMember = "nazwa";
		    cbgrupa.DataSource = grupa;


			#endregion

			#region Pobranie prowizji
			// Loads the worker's own record to fill the two default-rate fields; the values go
			// through ToString before Convert.ToDecimal.
			_da = new SqlDataAdapter(@"select * from zenvodor_wyp__sl_mechnik where rezm_id=@pracId",_cn);
			_da.SelectCommand.Parameters.AddWithValue("@pracId", pracId);
		    DataTable prowizja = new DataTable();
		    _da.Fill(prowizja);
		    nrTowary.Value = Convert.ToDecimal(prowizja.Rows[0]["rezm_prowizjaT"].ToString());
		    nrUslugi.Value = Convert.ToDecimal(prowizja.Rows[0]["rezm_prowizjaU"].ToString());


		    #endregion


			#region Ustawinie widoczności towar na false 

			// Column order tw_id, LP, Symbol, Nazwa, Prowizja matters: BtTowaryDodajClick adds
			// rows as arrays in this order and DgvTowaryCellEndEdit finds Prowizja by index 4. The
			// inner join drops group rows, whose wyk_twId is null.
			_da = new SqlDataAdapter(@"SELECT tw_id,ROW_NUMBER() OVER(ORDER BY tw_symbol) LP, tw_symbol Symbol, tw_nazwa Nazwa,wyk_prowizja Prowizja FROM zenvodor_wyp_MenWylkuczeniaTowary inner join tw__Towar on wyk_twId=tw_id where wyk_mechId =@pracId  order by tw_symbol", _cn);
			_da.SelectCommand.Parameters.AddWithValue("@pracId", pracId);
		    
		    // Same five columns, joined to a different item table for this setting value.
		    if(AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO") {
		    	_da.SelectCommand.CommandText = @"SELECT tw.id tw_id,ROW_NUMBER() OVER(ORDER BY tw.symbol) LP, tw.Symbol Symbol, tw.Nazwa Nazwa,wyk_prowizja Prowizja FROM zenvodor_wyp_MenWylkuczeniaTowary inner join ModelDanychContainer.Asortymenty tw on wyk_twId=tw.Id where wyk_mechId =@pracId  order by tw.Symbol";
		    }
		    
		    if(AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex") {
		    	_da.SelectCommand.CommandText = @"SELECT tw_id,ROW_NUMBER() OVER(ORDER BY tw_symbol) LP, tw_symbol Symbol, tw_nazwa Nazwa,wyk_prowizja Prowizja FROM zenvodor_wyp_MenWylkuczeniaTowary inner join zenvodor_wyp__towary on wyk_twId=tw_id where wyk_mechId =@pracId  order by tw_symbol";
		    }
		    
		    _da.Fill(towaryTabela);
		    dgvTowary.DataSource = towaryTabela;
		    
		    // Sorting is turned off so the grid keeps table order, which the LP numbering and the
		    // jump to the last row after an add rely on.
		    foreach (DataGridViewColumn item in dgvTowary.Columns)
		    {
		    	
		    	item.SortMode = DataGridViewColumnSortMode.NotSortable;
		    	item.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
		    	item.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
		    }
		    // Hidden from view but still read when checking for duplicates and when saving.
		    dgvTowary.Columns["tw_id"].Visible = false;
		    
		    dgvTowary.Columns["LP"].Width = 25;
		    dgvTowary.Columns["LP"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
		    dgvTowary.Columns["LP"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
		    
		    dgvTowary.Columns["Symbol"].Width = 100;
		    dgvTowary.Columns["Nazwa"].Width = 250;
		    dgvTowary.Columns["Prowizja"].Width = 80;
		    // The n0 format shows whole percentages, so a stored 12.4 appears as 12.
		    dgvTowary.Columns["Prowizja"].DefaultCellStyle.Format = "n0";
		    dgvTowary.Columns["Prowizja"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
		    
		    // Leaving only Prowizja editable means the auto-edit in DgvTowaryCurrentCellChanged
		    // opens only on rate cells.
		    dgvTowary.Columns["LP"].ReadOnly = true;
		    dgvTowary.Columns["Symbol"].ReadOnly = true;
		    dgvTowary.Columns["Nazwa"].ReadOnly = true;


			#endregion

			#region Ustawinie widoczności grupa na false 
			// Group rows are those with a non-null wyk_Grupa; columns LP, Grupa, Prowizja put the
			// rate at index 2, which DgvGrupyCellEndEdit relies on. The two setting-specific texts
			// below are identical to this one.
			_da = new SqlDataAdapter(@"SELECT ROW_NUMBER() OVER(ORDER BY wyk_Grupa) LP, wyk_Grupa Grupa,wyk_prowizja Prowizja FROM zenvodor_wyp_MenWylkuczeniaTowary where wyk_mechId =@pracId and wyk_Grupa is not null  order by wyk_Grupa",_cn);
			_da.SelectCommand.Parameters.AddWithValue("@pracId", pracId);
		    
		    if(AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Subiekt NEXO lub Rewizor NEXO") {
		    	_da.SelectCommand.CommandText = @"SELECT ROW_NUMBER() OVER(ORDER BY wyk_Grupa) LP, wyk_Grupa Grupa,wyk_prowizja Prowizja FROM zenvodor_wyp_MenWylkuczeniaTowary where wyk_mechId =@pracId and wyk_Grupa is not null  order by wyk_Grupa";
		    }
		    
		    if(AppSettingManager.GetApplicationSettingActual("sqlProgram") == "Tryb samodzielny ValraNex") {
		    	_da.SelectCommand.CommandText = @"SELECT ROW_NUMBER() OVER(ORDER BY wyk_Grupa) LP, wyk_Grupa Grupa,wyk_prowizja Prowizja FROM zenvodor_wyp_MenWylkuczeniaTowary where wyk_mechId =@pracId and wyk_Grupa is not null  order by wyk_Grupa";
		    }
		    
		    _da.Fill(grupyTabela);
		    
		    dgvGrupy.DataSource = grupyTabela;
		    
		    foreach (DataGridViewColumn item in dgvGrupy.Columns)
		    {
		    	
		    	item.SortMode = DataGridViewColumnSortMode.NotSortable;
		    	item.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
		    	item.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
		    }
		    
		    dgvGrupy.Columns["LP"].Width = 25;
		    dgvGrupy.Columns["LP"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
		    dgvGrupy.Columns["LP"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomRight;
		    
		    dgvGrupy.Columns["Grupa"].Width = 250;
		    dgvGrupy.Columns["Prowizja"].Width = 80;
		    dgvGrupy.Columns["Prowizja"].DefaultCellStyle.Format = "n0";
		    dgvGrupy.Columns["Prowizja"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
		    
		    dgvGrupy.Columns["LP"].ReadOnly = true;
		    dgvGrupy.Columns["Grupa"].ReadOnly = true;
		    _cn.Close();


			#endregion
		}
		
		
		
		
		/// <summary>
		/// Builds an HTML header with the groupBox1 caption and both default rates as whole
		/// percentages, gives the print grid the same data source, then copies each column's layout
		/// by index, so both grids must produce the same columns in the same order.
		/// </summary>
		void btGrupaDrukujClick(object sender, EventArgs e)
		{

			Drukuj drukuj = new Drukuj();
		    drukuj.rodzajWydruku = "Tabela";

		    drukuj.nadTabela = "<P ALIGN=left class = \"txt8\" >"+ groupBox1.Text+"<br>Prowizja towary: " + nrTowary.Value.ToString("n0") + "%<br>Prowizja usługi: " + nrUslugi.Value.ToString("n0") + "%</P>";

		    drukuj.dgvNaglowek.DataSource = dgvGrupy.DataSource;

		    foreach (DataGridViewColumn item in dgvGrupy.Columns)
		    {

		        drukuj.dgvNaglowek.Columns[item.Index].Visible = item.Visible;
		        drukuj.dgvNaglowek.Columns[item.Index].HeaderCell.Style.Alignment = item.HeaderCell.Style.Alignment;
		        drukuj.dgvNaglowek.Columns[item.Index].HeaderText = item.HeaderText;
		        drukuj.dgvNaglowek.Columns[item.Index].DefaultCellStyle.Format = item.DefaultCellStyle.Format;
		        drukuj.dgvNaglowek.Columns[item.Index].DefaultCellStyle.Alignment = item.DefaultCellStyle.Alignment;
		        drukuj.dgvNaglowek.Columns[item.Index].DefaultCellStyle.WrapMode = item.DefaultCellStyle.WrapMode;
		        drukuj.dgvNaglowek.Columns[item.Index].Width = item.Width;
		        
		        // Columns narrower than 10 pixels are also hidden on the printout, whatever their
		        // on-screen visibility.
		        if(item.Width<10){
		            drukuj.dgvNaglowek.Columns[item.Index].Visible = false;
		        }

		    }

		    drukuj.ShowDialog();

		}
		
		
		
		
		
		
		/// <summary>
		/// Same printing path as for groups, using the item grid; the hidden tw_id column stays
		/// hidden because Visible is copied.
		/// </summary>
		void BtTowarDrukujClick(object sender, EventArgs e)
		{
			
		    
		    Drukuj drukuj = new Drukuj();
		    drukuj.rodzajWydruku = "Tabela";
		    drukuj.nadTabela = "<P ALIGN=left class = \"txt8\" >"+ groupBox1.Text+"<br>Prowizja towary: " + nrTowary.Value.ToString("n0") + "%<br>Prowizja usługi: " + nrUslugi.Value.ToString("n0") + "%</P>";

		    drukuj.dgvNaglowek.DataSource = dgvTowary.DataSource;

		    foreach (DataGridViewColumn item in dgvTowary.Columns)
		    {

		        drukuj.dgvNaglowek.Columns[item.Index].Visible = item.Visible;
		        drukuj.dgvNaglowek.Columns[item.Index].HeaderCell.Style.Alignment = item.HeaderCell.Style.Alignment;
		        drukuj.dgvNaglowek.Columns[item.Index].HeaderText = item.HeaderText;
		        drukuj.dgvNaglowek.Columns[item.Index].DefaultCellStyle.Format = item.DefaultCellStyle.Format;
		        drukuj.dgvNaglowek.Columns[item.Index].DefaultCellStyle.Alignment = item.DefaultCellStyle.Alignment;
		        drukuj.dgvNaglowek.Columns[item.Index].DefaultCellStyle.WrapMode = item.DefaultCellStyle.WrapMode;
		        drukuj.dgvNaglowek.Columns[item.Index].Width = item.Width;

		        if(item.Width<10){
		            drukuj.dgvNaglowek.Columns[item.Index].Visible = false;
		        }

		    }

		    drukuj.ShowDialog();
		}		
		
		/// <summary>
		/// Copies the current on-screen setup to the worker picked in cbMechanik; the placeholder
		/// is recognised by its display text, and SelectedValue supplies the worker's rezm_id.
		/// </summary>
		void BtKopiujClick(object sender, EventArgs e)
		{
			if (cbMechanik.Text == " Wybierz"){
		        toolTip1.ToolTipTitle = "Błąd";
		        toolTip1.ToolTipIcon = ToolTipIcon.Error;
		        toolTip1.Show("Wybierz pracownika z listy", cbMechanik, cbMechanik.Width, 0, 2000);
		        return;
		    }
		    DodajProwizje(cbMechanik.SelectedValue.ToString());
		}
		
		/// <summary>
		/// Builds one T-SQL batch that updates the target's default rates, deletes all its stored
		/// rows and inserts one row per grid line. A CATCH block rolls back and re-raises the error
		/// at severity 16, so ExecuteNonQuery throws and the message box below reports it with
		/// nothing saved.
		/// </summary>
		void DodajProwizje(string pracownik)
		{
            SqlConnection _cn = new SqlConnection(global::Program.Properties.Settings.Default.connectString);
            
		    _cn.Open();
		    
		    try
		    {
		        SqlCommand _cm = new SqlCommand();
		        // Shared by both loops so parameter names stay unique: two item rows give @twId0
		        // and @twId1, and the first group then gets @grupa2.
		        int _nr = 0;
		        string _sql = " begin transaction begin try ";
		        _sql += "\r\n";
		        // The default rates are written into the SQL text as whole numbers in n0 form
		        // rather than as parameters.
		        _sql += " update [zenvodor_wyp__sl_mechnik] set [rezm_prowizjaT]=" + nrTowary.Value.ToString("n0") + ", [rezm_prowizjaU]=" + nrUslugi.Value.ToString("n0") + " where [rezm_id] =@pracownik";
		        _sql += "\r\n";
		        _sql += " delete from [zenvodor_wyp_MenWylkuczeniaTowary] where [wyk_mechId]=@pracownik";
		        _sql += "\r\n";
		        
		        foreach (DataGridViewRow dr in dgvTowary.Rows)
		        {
		        	// The rate is parsed from the cell text, rounded to n0, then commas become
		        	// dots and non-breaking spaces are removed to give a numeric literal; a new
		        	// row's "0,00" becomes 0 where comma is the decimal separator.
		        	_sql += @" INSERT INTO [zenvodor_wyp_MenWylkuczeniaTowary]
           ([wyk_mechId]
           ,[wyk_twId]
           ,[wyk_Grupa]
           ,[wyk_prowizja])
     VALUES
           (<wyk_mechId>
           ,<wyk_twId>
           ,<wyk_Grupa>
           ,<wyk_prowizja>)"
		            	.Replace("<wyk_mechId>", "@pracownik")
		            	.Replace("<wyk_twId>", "@twId" + _nr)
		            	.Replace("<wyk_Grupa>","NULL")
		            	.Replace("<wyk_prowizja>", Convert.ToDecimal(dr.Cells["Prowizja"].Value.ToString()).ToString("n0").Replace(",",".").Replace("\u00A0", ""));
		        	        _sql += "\r\n";
		        	// Only the item id goes in as a parameter; the mechanic id and rate are
		        	// already in the text.
		        	_cm.Parameters.AddWithValue("@twId" + _nr, dr.Cells["tw_id"].Value);
		        	_nr++;
		        }
		        
		        

		        // Group rows store NULL for the item id and the group's display name, taken from
		        // the grid, in wyk_Grupa.
		        foreach (DataGridViewRow dr in dgvGrupy.Rows)
		        {
		        	_sql += @" INSERT INTO [zenvodor_wyp_MenWylkuczeniaTowary]
           ([wyk_mechId]
           ,[wyk_twId]
           ,[wyk_Grupa]
           ,[wyk_prowizja])
     VALUES
           (<wyk_mechId>
           ,<wyk_twId>
           ,<wyk_Grupa>
           ,<wyk_prowizja>)"
		            	.Replace("<wyk_mechId>", "@pracownik")
		            	.Replace("<wyk_twId>","NULL")
		            	.Replace("<wyk_Grupa>", "@grupa" + _nr)
		            	.Replace("<wyk_prowizja>", Convert.ToDecimal(dr.Cells["Prowizja"].Value.ToString()).ToString("n0").Replace(",",".").Replace("\u00A0", ""));
		        	        _sql += "\r\n";
		        	_cm.Parameters.AddWithValue("@grupa" + _nr, dr.Cells["Grupa"].Value.ToString());
		        	_nr++;
		        }

		        
		        
		        // The RETURN after the rollback keeps execution from reaching COMMIT once an error
		        // has been caught.
		        _sql += " end try     begin catch     declare @msg nvarchar(2048)    set @msg = ERROR_MESSAGE()    rollback transaction    raiserror('%s', 16, 1, @msg)    return     end catch  commit transaction ";
		        _cm.CommandText = _sql;
		        _cm.Connection = _cn;
		        // Named SqlClient parameters are matched by name, so adding @pracownik last is
		        // fine.
		        _cm.Parameters.AddWithValue("@pracownik", pracownik);
		        _cm.ExecuteNonQuery();
		    }
		    catch (Exception e)
		    {
		        MessageBox.Show("Błąd zapisu: " + e.Message);
		        _cn.Close();
		        return;
		    }

		    _cn.Close();
		    
		    // Saving the current worker closes the form; copying to another worker keeps it open
		    // and just shows a confirmation tooltip.
		    if(pracId == pracownik){
		        this.Close();
		    }else{
		        toolTip1.ToolTipTitle = "Wykonane";
		        toolTip1.ToolTipIcon = ToolTipIcon.Info;
		        toolTip1.Show("Skopiowano", cbMechanik, cbMechanik.Width, 0, 2000);
		    }

		}
		
		
		void BtZapiszClick(object sender, EventArgs e)
		{
			// Saves for the current worker, which on success also closes the form through
			// DodajProwizje.
			DodajProwizje(pracId);
		}
		
		void BtTowaryDodajClick(object sender, EventArgs e)
		{
			// Adding items is refused with a message when the permission lookup returns false for
			// this code.
			if (!uprawnieniaOdczt("000000")){
				MessageBox.Show("Nie masz uprawnień do tej czynności","Informacja",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			
			Towary towary = new Towary();
		    towary.Size = global::Program.Properties.Settings.Default.OknoTowary;
		    towary.ShowDialog();
		    if (towary.DialogResult == DialogResult.OK){

               
                foreach (DataGridViewRow dr in dgvTowary.Rows)
                {

                    // Duplicates are detected by comparing tw_id as strings against the row
                    // selected in the picker.
                    if (dr.Cells["tw_id"].Value.ToString() == towary.dgvKH.CurrentRow.Cells["tw_id"].Value.ToString())
                    {
                        toolTip1.ToolTipTitle = "Błąd";
                        toolTip1.ToolTipIcon = ToolTipIcon.Error;
                        toolTip1.Show("Towar już istnieje w tabeli ", btTowaryDodaj, btTowaryDodaj.Width, 0, 2000);
                        return;
                    }

                }
		        
                // Values follow the table's column order; LP is the grid row count plus one, so
                // with three rows shown the new one gets 4, and the rate starts as "0,00".
                towaryTabela.Rows.Add(new object[] {towary.dgvKH.CurrentRow.Cells["tw_id"].Value.ToString(),dgvTowary.Rows.Count + 1, towary.dgvKH.CurrentRow.Cells["Symbol"].Value.ToString(), towary.dgvKH.CurrentRow.Cells["Nazwa"].Value.ToString(), "0,00" });

                dgvTowary.Select();
                // Moving the current cell to the new row's rate triggers
                // DgvTowaryCurrentCellChanged, which opens the editor so the rate can be typed at
                // once.
                dgvTowary.CurrentCell = dgvTowary.Rows[dgvTowary.Rows.Count - 1].Cells["Prowizja"];
            }
		}
		
		/// <summary>
		/// Shared by both grids: set in each CellBeginEdit and written back in CellEndEdit when a
		/// value falls outside 0–99.
		/// </summary>
		private string wartoscPrzed = "";
		void DgvTowaryCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			 // Index 4 is Prowizja given the load query's column order; entering 120 over a
			 // previous 15 shows the range message and puts "15" back.
			 if (e.ColumnIndex == 4)
		    {
				if(Convert.ToDecimal(dgvTowary.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString())>99 || Convert.ToDecimal(dgvTowary.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString())<0)
		        {
		            MessageBox.Show("Zakres od 0 do 99 procent");
		            dgvTowary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = wartoscPrzed;
		            DgvTowaryCellClick(dgvTowary,new DataGridViewCellEventArgs(4,0));
		        }
		    }
		}
		void DgvTowaryCellClick(object sender, DataGridViewCellEventArgs e)
		{
			
		}
		void DgvTowaryKeyDown(object sender, KeyEventArgs e)
		{
			// Swallowing Enter stops the grid from moving to the next row after an edit.
			if (e.KeyData ==Keys.Return)
			{
				e.Handled=true;
			}
		}
		/// <summary>
		/// Starts editing whenever the new current cell is editable, with its text selected; a null
		/// CurrentCell, such as when the grid has no cells, throws, and the catch ignores it.
		/// </summary>
		void DgvTowaryCurrentCellChanged(object sender, EventArgs e)
		{
			 try
		    {
		        if (!dgvTowary.CurrentCell.ReadOnly)

		            dgvTowary.BeginEdit(true);
		    }
		    catch 
		    {
		        // do nothing.
		        return;
		    }
		}
		void DgvTowaryCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Keeps the displayed value so an out-of-range entry can be restored.
			wartoscPrzed = dgvTowary.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
		}
		void DgvGrupyCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			wartoscPrzed = dgvGrupy.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
		}
		void DgvGrupyCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			 // Index 2 is Prowizja in the group grid's column order.
			 if (e.ColumnIndex == 2)
		    {
				if(Convert.ToDecimal(dgvGrupy.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString())>99 || Convert.ToDecimal(dgvGrupy.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString())<0)
		        {
		            MessageBox.Show("Zakres od 0 do 99 procent");
		            dgvGrupy.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = wartoscPrzed;
		            DgvGrupyCellClick(dgvGrupy,new DataGridViewCellEventArgs(2,0));
		        }
		    }
		}
		void DgvGrupyCellClick(object sender, DataGridViewCellEventArgs e)
		{
			
		}
		void DgvGrupyCurrentCellChanged(object sender, EventArgs e)
		{
			try
		    {
		        if (!dgvGrupy.CurrentCell.ReadOnly)

		            dgvGrupy.BeginEdit(true);
		    }
		    catch 
		    {
		        // do nothing.
		        return;
		    
		    }
		}
		void DgvGrupyKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData ==Keys.Return)
			{
				e.Handled=true;
			}
		}
		void BtGrupaDodajClick(object sender, EventArgs e)
		{
		    // The placeholder row is recognised by its text ' Wybierz' with the leading space.
		    if (cbgrupa.Text == " Wybierz"){
		        toolTip1.ToolTipTitle = "Błąd";
		        toolTip1.ToolTipIcon = ToolTipIcon.Error;
		        toolTip1.Show("\r\nWypierz grupę ", cbgrupa, cbgrupa.Width, 0, 5000);
		        return;
		    }
		    
            foreach (DataGridViewRow dr in dgvGrupy.Rows)
            {

                // Groups are matched by display name, since the name, not the combo's id, is what
                // gets saved.
                if (dr.Cells["Grupa"].Value.ToString() == cbgrupa.Text)
                {
                    toolTip1.ToolTipTitle = "Błąd";
                    toolTip1.ToolTipIcon = ToolTipIcon.Error;
                    toolTip1.Show("Grupa już istnieje w tabeli ", cbgrupa, cbgrupa.Width, 0, 2000);
                    return;
                }

            }
            

            // Values in table order LP, Grupa, Prowizja, with LP one past the current row count
            // and the rate starting as "0,00".
            grupyTabela.Rows.Add(new object[] { dgvGrupy.Rows.Count + 1, cbgrupa.Text.ToString() ,"0,00" });
            dgvGrupy.Select();
            dgvGrupy.CurrentCell = dgvGrupy.Rows[dgvGrupy.Rows.Count-1].Cells["Prowizja"];
		}
		
		void Button8Click(object sender, EventArgs e)
		{
			// Closes without saving, so rows added or edited since the last save are discarded.
			this.Close();
		}
	}
}

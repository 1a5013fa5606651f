/*
 * Binds a runtime screen's graphic objects by name, exposes helpers for its window and its
 * screen-tag events, and handles three buttons: two run SQL queries and one clears an alarm
 * viewer. The host sets Document first, which fills the m_ fields; the properties and handlers
 * read those fields, so anything that runs before that assignment finds them null. OnOpen seeds
 * TextBox5 with "10", which Button1_MouseUp later parses as the row limit of its query. Both query
 * handlers turn each returned cell into an SVEvent message, walking the result table from its last
 * row and last column back to the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Graphics;
using Graphics.Objects;
using Graphics.Objects.ScriptObjects;
using Kernel;
using Kernel.Logic;
using Kernel.Tag;
using Kernel.AppClient;
using PHIFunctionLibrary.Libs;


namespace SmartView.CustomLogic
{
    /// <summary>
    /// Implements IDocumentLogic; the host reaches the screen through the public members below,
    /// including the GUID-suffixed Func____ and GetTags pairs.
    /// </summary>
    public class ScrDatabase : IDocumentLogic
    {
		//--------------------------------------- Automatically Generated Section - START ------------------------------------//
		public IGDocumentWrapper Document
		{
			set
			{
				// Each lookup result is cast straight to the expected interface: a found object of
				// another type throws InvalidCastException, while a null result just leaves that
				// field null.
				m_oWindow = value.getWindow();
				m_GroupBox2 = (IGroupbox)value.getScriptGraphicObjectByName("GroupBox2");
				m_Label1 = (ILabel)value.getScriptGraphicObjectByName("Label1");
				m_TextBox6 = (ITextBox)value.getScriptGraphicObjectByName("TextBox6");
				m_TextBox7 = (ITextBox)value.getScriptGraphicObjectByName("TextBox7");
				m_TextBox8 = (ITextBox)value.getScriptGraphicObjectByName("TextBox8");
				m_TextBox9 = (ITextBox)value.getScriptGraphicObjectByName("TextBox9");
				m_TextBox10 = (ITextBox)value.getScriptGraphicObjectByName("TextBox10");
				m_TextBox11 = (ITextBox)value.getScriptGraphicObjectByName("TextBox11");
				m_TextBox12 = (ITextBox)value.getScriptGraphicObjectByName("TextBox12");
				m_TextBox13 = (ITextBox)value.getScriptGraphicObjectByName("TextBox13");
				m_Label2 = (ILabel)value.getScriptGraphicObjectByName("Label2");
				m_Label3 = (ILabel)value.getScriptGraphicObjectByName("Label3");
				m_TextBox1 = (ITextBox)value.getScriptGraphicObjectByName("TextBox1");
				m_TextBox2 = (ITextBox)value.getScriptGraphicObjectByName("TextBox2");
				m_TextBox3 = (ITextBox)value.getScriptGraphicObjectByName("TextBox3");
				m_TextBox4 = (ITextBox)value.getScriptGraphicObjectByName("TextBox4");
				m_Label4 = (ILabel)value.getScriptGraphicObjectByName("Label4");
				m_Alarm1 = (IGAlarmViewer)value.getScriptGraphicObjectByName("Alarm1");
				m_TextBox5 = (ITextBox)value.getScriptGraphicObjectByName("TextBox5");
				m_Label5 = (ILabel)value.getScriptGraphicObjectByName("Label5");
				m_Bitmap6 = (IBitmap)value.getScriptGraphicObjectByName("Bitmap6");
				m_Group1 = (IGrouping)value.getScriptGraphicObjectByName("Group1");
				m_Button1 = (IButton)value.getScriptGraphicObjectByName("Button1");
				m_Button3 = (IButton)value.getScriptGraphicObjectByName("Button3");
				m_Button4 = (IButton)value.getScriptGraphicObjectByName("Button4");
				m_CheckBox1 = (ICheckBox)value.getScriptGraphicObjectByName("CheckBox1");
			}
		}

		/// <summary>
		/// Window graphic object (name = Window)
		/// </summary>
		static IGWindow m_oWindow;
		/// <summary>
		/// The window reference behind these helpers is static, so all instances share it and the
		/// most recent Document assignment decides which window they act on.
		/// </summary>
		private static IGWindow Window { get { return m_oWindow; } }
		private static double Width { get { return m_oWindow.Width; } set {m_oWindow.Width = value;} }
		private static double Height { get { return m_oWindow.Height; } set { m_oWindow.Height = value; } }
		private static double Left { get { return m_oWindow.Left; } set { m_oWindow.Left = value; } }
		private static double Top { get { return m_oWindow.Top; } set { m_oWindow.Top = value; } }
		private static String Title { get { return m_oWindow.Title; } set { m_oWindow.Title = value; } }
		private static void Maximize() { m_oWindow.Maximize(); }
		private static void Minimize() { m_oWindow.Minimize(); }
		private static void Restore() { m_oWindow.Restore(); }
		private static void Close() { m_oWindow.Close(); }
		private static void Print(String title){ m_oWindow.Print(title); }

		/// <summary>
		/// GroupBox graphic object (name = GroupBox2)
		/// </summary>
		private IGroupbox m_GroupBox2;
		private IGroupbox GroupBox2 { get { return m_GroupBox2; } }
		/// <summary>
		/// Label graphic object (name = Label1)
		/// </summary>
		private ILabel m_Label1;
		private ILabel Label1 { get { return m_Label1; } }
		/// <summary>
		/// TextBox graphic object (name = TextBox6)
		/// </summary>
		private ITextBox m_TextBox6;
		private ITextBox TextBox6 { get { return m_TextBox6; } }
		/// <summary>
		/// TextBox graphic object (name = TextBox7)
		/// </summary>
		private ITextBox m_TextBox7;
		private ITextBox TextBox7 { get { return m_TextBox7; } }
		/// <summary>
		/// TextBox graphic object (name = TextBox8)
		/// </summary>
		private ITextBox m_TextBox8;
		private ITextBox TextBox8 { get { return m_TextBox8; } }
		/// <summary>
		/// TextBox graphic object (name = TextBox9)
		/// </summary>
		private ITextBox m_TextBox9;
		private ITextBox TextBox9 { get { return m_TextBox9; } }
		/// <summary>
		/// TextBox graphic object (name = TextBox10)
		/// </summary>
		private ITextBox m_TextBox10;
		private ITextBox TextBox10 { get { return m_TextBox10; } }
		/// <summary>
		/// TextBox graphic object (name = TextBox11)
		/// </summary>
		private ITextBox m_TextBox11;
		private ITextBox TextBox11 { get { return m_TextBox11; } }
		/// <summary>
		/// TextBox graphic object (name = TextBox12)
		/// </summary>
		private ITextBox m_TextBox12;
		private ITextBox TextBox12 { get { return m_TextBox12; } }
		/// <summary>
		/// TextBox graphic object (name = TextBox13)
		/// </summary>
		private ITextBox m_TextBox13;
		private ITextBox TextBox13 { get { return m_TextBox13; } }
		/// <summary>
		/// Label graphic object (name = Label2)
		/// </summary>
		private ILabel m_Label2;
		private ILabel Label2 { get { return m_Label2; } }
		/// <summary>
		/// Label graphic object (name = Label3)
		/// </summary>
		private ILabel m_Label3;
		private ILabel Label3 { get { return m_Label3; } }
		/// <summary>
		/// TextBox graphic object (name = TextBox1)
		/// </summary>
		private ITextBox m_TextBox1;
		private ITextBox TextBox1 { get { return m_TextBox1; } }
		/// <summary>
		/// TextBox graphic object (name = TextBox2)
		/// </summary>
		private ITextBox m_TextBox2;
		private ITextBox TextBox2 { get { return m_TextBox2; } }
		/// <summary>
		/// TextBox graphic object (name = TextBox3)
		/// </summary>
		private ITextBox m_TextBox3;
		private ITextBox TextBox3 { get { return m_TextBox3; } }
		/// <summary>
		/// TextBox graphic object (name = TextBox4)
		/// </summary>
		private ITextBox m_TextBox4;
		private ITextBox TextBox4 { get { return m_TextBox4; } }
		/// <summary>
		/// Label graphic object (name = Label4)
		/// </summary>
		private ILabel m_Label4;
		private ILabel Label4 { get { return m_Label4; } }
		/// <summary>
		/// GAlarmViewer graphic object (name = Alarm1)
		/// </summary>
		private IGAlarmViewer m_Alarm1;
		private IGAlarmViewer Alarm1 { get { return m_Alarm1; } }
		/// <summary>
		/// TextBox graphic object (name = TextBox5)
		/// </summary>
		private ITextBox m_TextBox5;
		private ITextBox TextBox5 { get { return m_TextBox5; } }
		/// <summary>
		/// Label graphic object (name = Label5)
		/// </summary>
		private ILabel m_Label5;
		private ILabel Label5 { get { return m_Label5; } }
		/// <summary>
		/// Bitmap graphic object (name = Bitmap6)
		/// </summary>
		private IBitmap m_Bitmap6;
		private IBitmap Bitmap6 { get { return m_Bitmap6; } }
		/// <summary>
		/// Grouping graphic object (name = Group1)
		/// </summary>
		private IGrouping m_Group1;
		/// <summary>
		/// Bitmap3, Bitmap2 and Bitmap1 below are read from Group1.Children by position 0, 1 and 2.
		/// Reordering the group's children changes which bitmap each property returns, and a group
		/// with fewer than three children makes the higher indexes fail.
		/// </summary>
		private IGrouping Group1 { get { return m_Group1; } }

		/// <summary>
		/// Bitmap graphic object (name = Bitmap3), this is a child of Group1
		/// </summary>
		private IBitmap Bitmap3 { get { return (IBitmap)Group1.Children[0];} }

		/// <summary>
		/// Bitmap graphic object (name = Bitmap2), this is a child of Group1
		/// </summary>
		private IBitmap Bitmap2 { get { return (IBitmap)Group1.Children[1];} }

		/// <summary>
		/// Bitmap graphic object (name = Bitmap1), this is a child of Group1
		/// </summary>
		private IBitmap Bitmap1 { get { return (IBitmap)Group1.Children[2];} }
		/// <summary>
		/// Button graphic object (name = Button1)
		/// </summary>
		private IButton m_Button1;
		private IButton Button1 { get { return m_Button1; } }
		/// <summary>
		/// Button graphic object (name = Button3)
		/// </summary>
		private IButton m_Button3;
		private IButton Button3 { get { return m_Button3; } }
		/// <summary>
		/// Button graphic object (name = Button4)
		/// </summary>
		private IButton m_Button4;
		private IButton Button4 { get { return m_Button4; } }
		/// <summary>
		/// CheckBox graphic object (name = CheckBox1)
		/// </summary>
		private ICheckBox m_CheckBox1;
		private ICheckBox CheckBox1 { get { return m_CheckBox1; } }
		/// <summary>
		/// Ignores both arguments; together with getScreenTag returning null, this screen keeps no
		/// screen tags of its own.
		/// </summary>
		public void setScreenTag(String varName, ScriptTagWrapper tag)
		{
		}
		public ScriptTagWrapper getScreenTag(String varName)
		{
			return null;
		}
		/// <summary>
		/// Turns an expression such as "#Pump.Value" into ["#Pump", "Value"], removes '#' to look
		/// up "Pump" through getScreenTag, keeps the part of that tag's _Name after its last '/',
		/// then re-appends the remaining tokens. A tag named "Area/Pump" gives "Pump.Value", which
		/// ScreenTagItem.NormalizeRuntimeCall then receives.
		/// </summary>
		public Object getScreenTagValue(String screenTagExpr)
		{
			try
			{
				String[] tokens = new string[] {screenTagExpr};
				// An expression with no dot stays a single token, so only the looked-up name
				// segment is passed on.
				if (screenTagExpr.Contains('.'))
					tokens = screenTagExpr.Split('.');
				
				// Replace removes every '#' in the token, not only a leading one.
				String screen_tag_name = getScreenTag(tokens[0].Replace('#'.ToString(),""))._Name ;
				
				var result_name = screen_tag_name.Split('/').Last();
				
				if (tokens.Length > 1)
					for( int token_i = 1; token_i < tokens.Length; token_i++)
						result_name += "." + tokens[token_i];   // join the rest of the strings

                    return ScreenTagItem.NormalizeRuntimeCall(result_name);

              
			}
			catch { }
			
			// Any exception in the steps above, including a null result from getScreenTag, is
			// swallowed and ends here with null.
			return null;
		}
        public event ScreenTagChangingHandler ScreenTagChanging;
		/// <summary>
		/// Keeps a handler at most once: when any handlers are attached, entries with the same
		/// method and target are removed before the add, so registering twice does not make it fire
		/// twice.
		/// </summary>
		public void RegisterOnScreenTagChanging(ScreenTagChangingHandler handler)
		{
			if (this.ScreenTagChanging == null)
				this.ScreenTagChanging += handler;
			else
			{
				UnregisterOnScreenTagChanging(handler);
				this.ScreenTagChanging += handler;
			}
		}
		/// <summary>
		/// GetInvocationList returns a separate array, so removing from the event inside the loop
		/// does not disturb the iteration. Matching is by method and target, so a new delegate
		/// wrapping the same instance method still removes the earlier one.
		/// </summary>
		public void UnregisterOnScreenTagChanging(ScreenTagChangingHandler handler)
		{
			if (this.ScreenTagChanging != null)
			foreach (Delegate d in ScreenTagChanging.GetInvocationList())
            {
				if( d.Method == handler.Method && d.Target == handler.Target)
					ScreenTagChanging -= (ScreenTagChangingHandler)d;
            }
		}
		/// <summary>
		/// Raises the event only when a handler is attached, since invoking a null event would
		/// throw NullReferenceException.
		/// </summary>
		private void OnScreenTagChanging(String screenTag)
		{
            if (ScreenTagChanging != null)
                ScreenTagChanging(screenTag);
		}
		public event ScreenTagChangedHandler ScreenTagChanged;
		/// <summary>
		/// Same at-most-once rule as RegisterOnScreenTagChanging, applied to the changed event.
		/// </summary>
		public void RegisterOnScreenTagChanged(ScreenTagChangedHandler handler)
		{
			if (this.ScreenTagChanged == null)
				this.ScreenTagChanged += handler;
			else
			{
				UnregisterOnScreenTagChanged(handler);
				this.ScreenTagChanged += handler;
			}
		}
		public void UnregisterOnScreenTagChanged(ScreenTagChangedHandler handler)
		{
			if (this.ScreenTagChanged != null)
			foreach (Delegate d in ScreenTagChanged.GetInvocationList())
            {
				if( d.Method == handler.Method && d.Target == handler.Target)
					ScreenTagChanged -= (ScreenTagChangedHandler)d;
            }
		}
		private void OnScreenTagChanged(String screenTag)
		{
            if (ScreenTagChanged != null)
                ScreenTagChanged(screenTag);
		}
        /// <summary>
        /// Sets the default row limit that Button1_MouseUp parses from TextBox5.
        /// </summary>
        public void OnOpen(ILogicalUnit sender)
        {
			//Automatically Generated
			TextBox5.Text =	"10";
        }
		/// <summary>
		/// Each Func____ method returns ValueScript of element 0 of its argument, so it needs an
		/// array with at least one element or it throws IndexOutOfRangeException.
		/// </summary>
		public Object Func____f2b1674b_e49f_4f82_842d_28fc937bf597(ITagProperty[] Dynamic_Tag_Var_For_Script) { return Dynamic_Tag_Var_For_Script[0].ValueScript; }
		/// <summary>
		/// Each GetTags method builds a one-element list from a name joined by string
		/// concatenation, so "VT_FLOAT[" + 20 + "];0" becomes "VT_FLOAT[20];0"; the matching
		/// GetScreenTags returns an empty array.
		/// </summary>
		public ITagProperty[] GetTagsf2b1674b_e49f_4f82_842d_28fc937bf597() { ITagProperty[] tagList = {ViewerTagManager.GetTagProperty("VT_FLOAT[" + 20 + "];0", true)}; return tagList;}
		public ITagProperty[] GetScreenTagsf2b1674b_e49f_4f82_842d_28fc937bf597() { ITagProperty[] tagList = {}; return tagList;}
		public Object Func____4183c7ab_03fa_4a62_8cd6_224c34418e64(ITagProperty[] Dynamic_Tag_Var_For_Script) { return Dynamic_Tag_Var_For_Script[0].ValueScript; }
		public ITagProperty[] GetTags4183c7ab_03fa_4a62_8cd6_224c34418e64() { ITagProperty[] tagList = {ViewerTagManager.GetTagProperty("VT_FLOAT[" + 21 + "];0", true)}; return tagList;}
		public ITagProperty[] GetScreenTags4183c7ab_03fa_4a62_8cd6_224c34418e64() { ITagProperty[] tagList = {}; return tagList;}
		public Object Func____38504b1f_8630_4398_9d4d_c2bd2db8ba03(ITagProperty[] Dynamic_Tag_Var_For_Script) { return Dynamic_Tag_Var_For_Script[0].ValueScript; }
		public ITagProperty[] GetTags38504b1f_8630_4398_9d4d_c2bd2db8ba03() { ITagProperty[] tagList = {ViewerTagManager.GetTagProperty("VT_FLOAT[" + 22 + "];0", true)}; return tagList;}
		public ITagProperty[] GetScreenTags38504b1f_8630_4398_9d4d_c2bd2db8ba03() { ITagProperty[] tagList = {}; return tagList;}
		public Object Func____333a2e93_8b92_4b46_bd06_960d479d8774(ITagProperty[] Dynamic_Tag_Var_For_Script) { return Dynamic_Tag_Var_For_Script[0].ValueScript; }
		public ITagProperty[] GetTags333a2e93_8b92_4b46_bd06_960d479d8774() { ITagProperty[] tagList = {ViewerTagManager.GetTagProperty("VT_FLOAT[" + 23 + "];0", true)}; return tagList;}
		public ITagProperty[] GetScreenTags333a2e93_8b92_4b46_bd06_960d479d8774() { ITagProperty[] tagList = {}; return tagList;}
		public Object Func____a601e34b_a573_4dda_99a6_03f495997747(ITagProperty[] Dynamic_Tag_Var_For_Script) { return Dynamic_Tag_Var_For_Script[0].ValueScript; }
		public ITagProperty[] GetTagsa601e34b_a573_4dda_99a6_03f495997747() { ITagProperty[] tagList = {ViewerTagManager.GetTagProperty("VT_FLOAT[" + 24 + "];0", true)}; return tagList;}
		public ITagProperty[] GetScreenTagsa601e34b_a573_4dda_99a6_03f495997747() { ITagProperty[] tagList = {}; return tagList;}
		public Object Func____93df0120_b96d_445e_ba2d_0ab89c5f37e3(ITagProperty[] Dynamic_Tag_Var_For_Script) { return Dynamic_Tag_Var_For_Script[0].ValueScript; }
		public ITagProperty[] GetTags93df0120_b96d_445e_ba2d_0ab89c5f37e3() { ITagProperty[] tagList = {ViewerTagManager.GetTagProperty("VT_FLOAT[" + 25 + "];0", true)}; return tagList;}
		public ITagProperty[] GetScreenTags93df0120_b96d_445e_ba2d_0ab89c5f37e3() { ITagProperty[] tagList = {}; return tagList;}
		public Object Func____6ca54fb5_09dd_478e_8bd9_ef3f9646a342(ITagProperty[] Dynamic_Tag_Var_For_Script) { return Dynamic_Tag_Var_For_Script[0].ValueScript; }
		public ITagProperty[] GetTags6ca54fb5_09dd_478e_8bd9_ef3f9646a342() { ITagProperty[] tagList = {ViewerTagManager.GetTagProperty("VT_FLOAT[" + 26 + "];0", true)}; return tagList;}
		public ITagProperty[] GetScreenTags6ca54fb5_09dd_478e_8bd9_ef3f9646a342() { ITagProperty[] tagList = {}; return tagList;}
		public Object Func____8023d96b_c02f_446e_a9ac_b8f15ea77905(ITagProperty[] Dynamic_Tag_Var_For_Script) { return Dynamic_Tag_Var_For_Script[0].ValueScript; }
		public ITagProperty[] GetTags8023d96b_c02f_446e_a9ac_b8f15ea77905() { ITagProperty[] tagList = {ViewerTagManager.GetTagProperty("VT_FLOAT[" + 27 + "];0", true)}; return tagList;}
		public ITagProperty[] GetScreenTags8023d96b_c02f_446e_a9ac_b8f15ea77905() { ITagProperty[] tagList = {}; return tagList;}
		public Object Func____b26ab909_6241_4911_84df_8ce79fce9ea3(ITagProperty[] Dynamic_Tag_Var_For_Script) { return Dynamic_Tag_Var_For_Script[0].ValueScript; }
		/// <summary>
		/// From here the same pattern uses indexes 16 to 19, after 20 to 27 above; only the number
		/// inside the brackets differs between pairs.
		/// </summary>
		public ITagProperty[] GetTagsb26ab909_6241_4911_84df_8ce79fce9ea3() { ITagProperty[] tagList = {ViewerTagManager.GetTagProperty("VT_FLOAT[" + 16 + "];0", true)}; return tagList;}
		public ITagProperty[] GetScreenTagsb26ab909_6241_4911_84df_8ce79fce9ea3() { ITagProperty[] tagList = {}; return tagList;}
		public Object Func____fb608106_54b0_4b29_84b4_5645bd678d85(ITagProperty[] Dynamic_Tag_Var_For_Script) { return Dynamic_Tag_Var_For_Script[0].ValueScript; }
		public ITagProperty[] GetTagsfb608106_54b0_4b29_84b4_5645bd678d85() { ITagProperty[] tagList = {ViewerTagManager.GetTagProperty("VT_FLOAT[" + 17 + "];0", true)}; return tagList;}
		public ITagProperty[] GetScreenTagsfb608106_54b0_4b29_84b4_5645bd678d85() { ITagProperty[] tagList = {}; return tagList;}
		public Object Func____bf1fdc06_73ea_4ffe_9e2e_b62dff7cc801(ITagProperty[] Dynamic_Tag_Var_For_Script) { return Dynamic_Tag_Var_For_Script[0].ValueScript; }
		public ITagProperty[] GetTagsbf1fdc06_73ea_4ffe_9e2e_b62dff7cc801() { ITagProperty[] tagList = {ViewerTagManager.GetTagProperty("VT_FLOAT[" + 18 + "];0", true)}; return tagList;}
		public ITagProperty[] GetScreenTagsbf1fdc06_73ea_4ffe_9e2e_b62dff7cc801() { ITagProperty[] tagList = {}; return tagList;}
		public Object Func____e2ee5b88_40b7_4029_b56a_7d5f59130c8c(ITagProperty[] Dynamic_Tag_Var_For_Script) { return Dynamic_Tag_Var_For_Script[0].ValueScript; }
		public ITagProperty[] GetTagse2ee5b88_40b7_4029_b56a_7d5f59130c8c() { ITagProperty[] tagList = {ViewerTagManager.GetTagProperty("VT_FLOAT[" + 19 + "];0", true)}; return tagList;}
		public ITagProperty[] GetScreenTagse2ee5b88_40b7_4029_b56a_7d5f59130c8c() { ITagProperty[] tagList = {}; return tagList;}
		//--------------------------------------- Automatically Generated Section - END ------------------------------------//
		public void Button1_MouseUp(ILogicalUnit sender)
        {
// Both query handlers pass this same DSN-based connection string to SVDBConnection.Select together
// with their SQL text.
var conn = "Dsn=Aws;uid=admin;pwd=<password>";
 int top;
 // TryParse sets top to 0 when the text is not a whole number. Because top is an int, only its
 // digits and a possible minus sign reach the SQL text, so "10" gives SELECT TOP (10) ... from
 // Table_Hist.
 int.TryParse(TextBox5.Text, out top);
 var sql = "SELECT TOP (" + top +
             ") [Tag_Name],[Tag_Value],[Tag_TS] from Table_Hist";

 // Select returns rows as lists of string cells. The code below expects at least one row, because
 // the column count is read from result[0], and expects each row to hold at least that many cells.
 List<List<string>> result = SVDBConnection.Select(conn, sql);

 // i and j start at the counts and are decremented before use, so indexes run from Count-1 down to
 // 0.
 int i = result.Count;
 int j = result[0].Count;
 DateTime t;

 SVEvent.Send(result[0].Count + " Column");

 SVEvent.Send(result.Count + " Lines");
 
                // With 2 rows of 3 columns this sends Line1 Column2, Line1 Column1, Line1 Column0,
                // then Line0 Column2 down to Line0 Column0, for six cell messages in all.
                while (i != 0)
 {
  i -= 1;  //linhas  
  // j is reset for every row, so each row is walked across the column count of row 0.
  j = result[0].Count;
  while (j != 0)
  {
   j -= 1;  //collunas
   SVEvent.Send("Line" + i + " Column" + j + ": ", result[i][j]);
   // Waits about 1 ms after each cell while Application.DoEvents keeps processing pending Windows
   // messages on the calling thread. With 10 rows of 3 columns that adds at least about 30 ms.
   t = DateTime.Now.AddMilliseconds(1);//look for time
   while (DateTime.Now < t)
   {
    Application.DoEvents(); // so dar Loop enquanto for < t
   }
  }   
 }
 // The counts are sent again after the walk, followed by a completion message.
 SVEvent.Send(result[0].Count + " Column");
 SVEvent.Send(result.Count + " Lines");    
 SVEvent.Send("AWS DataBase","Table_Hist ok  :)");


        }
		/// <summary>
		/// Both lists are new empty arrays, so this pair names no tags.
		/// </summary>
		public Kernel.Tag.ITagProperty[] GetTagsa5168be5_96ac_4374_852e_ec334ae23914() { Kernel.Tag.ITagProperty[] tagList = {}; return tagList;}
		public Kernel.Tag.ITagProperty[] GetScreenTagsa5168be5_96ac_4374_852e_ec334ae23914() { Kernel.Tag.ITagProperty[] tagList = {}; return tagList;}
		public void Button3_MouseUp(ILogicalUnit sender)
        {
var conn = "Dsn=Aws;uid=admin;pwd=<password>";
 // Unlike Button1_MouseUp, this query has no row limit and reads every column of Table_Online.
 var sql = "SELECT *  from Table_Online";

 List<List<string>> result = SVDBConnection.Select(conn, sql);

 int i = result.Count;
 int j = result[0].Count;
 DateTime t;

 SVEvent.Send(result[0].Count + " Column");

 SVEvent.Send(result.Count + " Lines");
 
                while (i != 0)
 {
  i -= 1;  //linhas  
  j = result[0].Count;
  while (j != 0)
  {
   j -= 1;  //collunas
   SVEvent.Send("Line" + i + " Column" + j + ": ", result[i][j]);
   // The pause here is 10 ms per cell, so a 10-row, 5-column table waits at least about 500 ms.
   t = DateTime.Now.AddMilliseconds(10);//look for time
   while (DateTime.Now < t)
   {
    Application.DoEvents(); // so dar Loop enquanto for < t
   }
  }   
 }
 SVEvent.Send(result[0].Count + " Column");
 SVEvent.Send(result.Count + " Lines");    
 SVEvent.Send("AWS DataBase","Table_Online ok  :)");
        }
		public Kernel.Tag.ITagProperty[] GetTags848d8273_fbee_4a72_ac9d_185e690afbee() { Kernel.Tag.ITagProperty[] tagList = {}; return tagList;}
		public Kernel.Tag.ITagProperty[] GetScreenTags848d8273_fbee_4a72_ac9d_185e690afbee() { Kernel.Tag.ITagProperty[] tagList = {}; return tagList;}
		public void Button4_MouseUp(ILogicalUnit sender)
        {
			// Clears the events currently held by the Alarm1 viewer; no tag or database is
			// touched.
			Alarm1.ClearEvents();
        }
		public Kernel.Tag.ITagProperty[] GetTags8094dd2d_4349_4198_af6d_4499d6a809ad() { Kernel.Tag.ITagProperty[] tagList = {}; return tagList;}
		public Kernel.Tag.ITagProperty[] GetScreenTags8094dd2d_4349_4198_af6d_4499d6a809ad() { Kernel.Tag.ITagProperty[] tagList = {}; return tagList;}
		public Object Func____4b00fc91_65f5_4fd1_b538_43c79bc9cea1(ITagProperty[] Dynamic_Tag_Var_For_Script) { return Dynamic_Tag_Var_For_Script[0].ValueScript; }
		/// <summary>
		/// Same shape as the float pairs above, but the name built is "VT_BOOL[0];0".
		/// </summary>
		public ITagProperty[] GetTags4b00fc91_65f5_4fd1_b538_43c79bc9cea1() { ITagProperty[] tagList = {ViewerTagManager.GetTagProperty("VT_BOOL[" + 0 + "];0", true)}; return tagList;}
		public ITagProperty[] GetScreenTags4b00fc91_65f5_4fd1_b538_43c79bc9cea1() { ITagProperty[] tagList = {}; return tagList;}
		public void Startup(ILogicalUnit sender)
        {
			// Passes "Startup" to RunServiceClientHelper.RunServiceClient and does nothing else.
			RunServiceClientHelper.RunServiceClient("Startup");
        }

		private static bool IsRunningWeb = false;
    }
}

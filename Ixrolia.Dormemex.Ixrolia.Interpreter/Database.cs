using System;
using System.Linq;

using Ixrolia.Dormemex.Globals;

namespace Ixrolia.Dormemex.Ixrolia.Interpreter
{
    public class Database
    {
    	public static Table[] DataMatrix;
    	
    	/// <summary>
    	/// Two passes over the statements split on ';': the first counts tables and column slots to
    	/// size DataMatrix, the second fills them. Returns false with Memory.ERROR set on the first
    	/// problem found.
    	/// </summary>
    	public static bool ReadIxrolia(string Code)
    	{
    		try
    		{
	    		// Dropping line breaks and tabs means tokens on separate lines are only split by
	    		// spaces; "](" becomes "]" so "TABLE [T](id" yields "[T]id" and the first column
	    		// stays in the TABLE statement. A table's ")" left glued to the next "TABLE" is
	    		// dropped, as after a comment below.
	    		string[] Codelines = Code.Replace("](", "]").Replace("\n", "").Replace("\r", "").Replace("\t", "").Replace(")T", "T").Split(';');
	    		
	    		int TableCount = -1;
	    		int CurrentColumns = 0;
	    		string DataString = "";
	    		bool Recording = false;
	    		
	    		for (int j = 0; j < Codelines.Length; j++)
	    		{
    				if (!Codelines[j].Equals(")"))
    				{
    					if (Codelines[j].IndexOf("/*") != -1)
    					{
	    					try
	    					{
			    				// Loops while an opener precedes a closer; a closer left without
			    				// its opener makes Substring throw, and an opener left without its
			    				// closer throws below, both reported as ERROR 001.
			    				while (Codelines[j].IndexOf("/*") < Codelines[j].IndexOf("*/"))
			    				{
						    		// Removing the block can leave a ")" glued to the next
						    		// "TABLE"; the ")T" replacement separates them so the TABLE
						    		// check below still matches.
						    		Codelines[j] = Codelines[j].Replace(Codelines[j].Substring(Codelines[j].IndexOf("/*"), (Codelines[j].IndexOf("*/") + 2) - Codelines[j].IndexOf("/*")), "").Replace(")T", "T");
						    	}
			    				if (Codelines[j].IndexOf("/*") != -1)
			    					throw new ArgumentOutOfRangeException();
			    			}
			    			catch (ArgumentOutOfRangeException)
			    			{
			    				Memory.ERROR = "ERROR 001: Illegal Commentary found around\n\n'" + Codelines[j] + "'";
			    				return false;
			    			}
	    				}
	    				
	    				// First pass: each statement containing "TABLE [" starts a new table and
	    				// closes the previous table's column count into DataString.
	    				if (Codelines[j].ToUpper().Contains("TABLE ["))
		    			{
		    				TableCount++;
		    				if (CurrentColumns != 0)
		    				{
		    					DataString += CurrentColumns + ",";
		    					CurrentColumns = 0;
		    				}
		    				Recording = true;
		    			}
		    			
		    			if (Recording)
		    			{
		    				// Every statement after the first table counts as a slot unless it is
		    				// empty or its first word is IDENTITY, FOREIGN or PRIMARY, as the second
		    				// pass reads it; SET statements after a table also add a slot.
		    				string Orden = Codelines[j].Trim().Split(' ')[0].ToUpper();
		    				if (Orden != "" && Orden != "IDENTITY" && Orden != "FOREIGN" && Orden != "PRIMARY")
		    				{
		    					CurrentColumns++;
		    				}
		    				
		    			}
		    		}
	    		}
	    		// DataString ends up like "3,2," for two tables; the trailing empty entry is never
	    		// read because only TableCount + 1 sizes are parsed.
	    		DataString += CurrentColumns + ",";
	    		
	    		// With no table TableCount stays -1 and this makes an empty array rather than throwing.
	    		DataMatrix = new Table[TableCount + 1];
	    		
	    		string[] Maxcolumnlist = DataString.Split(',');
	    		for (int j = 0; j < DataMatrix.Length; j++)
	    		{
	    			DataMatrix[j] = new Table(new Column[int.Parse(Maxcolumnlist[j])]);
	    		}
	    		
	    		bool CodeRead = false;
	    		TableCount = -1;
	    		CurrentColumns = 0;
	    		for (int j = 0; j < Codelines.Length; j++)
	    		{
	    			// Second pass tokenizes on spaces; an empty statement gives no tokens and
	    			// is skipped, as the first pass did not count it.
	    			string[] Restrictions = Codelines[j].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
	    			try
	    			{
	    				if (Restrictions.Length > 0 && !Restrictions[0].Equals(")"))
	    				{
			    			try
			    			{
	    						if (Restrictions[0].ToUpper().Equals("TABLE"))
		    					{
		    						// A TABLE statement ends the current table before the block
		    						// below opens the next one.
		    						CodeRead = false;
		    					}
		    				
		    				
		    					if (Restrictions[0].ToUpper().Equals("SET"))
		    					{
		    						CodeRead = false;
		    						if (Restrictions[2].ToUpper().Equals("AS"))
		    						{
		    							switch (Restrictions[1])
		    							{
		    								case "OUTPUT_DBMS":
		    									Parameters.OUTPUT_DBMS = Restrictions[3];
		    									break;
		    								case "OUTPUT_PLAT":
		    									Parameters.OUTPUT_PLAT = Restrictions[3];
		    									break;
		    								case "DB_SERVER":
		    									Parameters.DB_SERVER = Restrictions[3];
		    									break;
		    								case "DB_USER":
		    									Parameters.DB_USER = Restrictions[3];
		    									break;
		    								case "DB_USER_PASS":
		    									Parameters.DB_USER_PASS = Restrictions[3];
		    									break;
		    								case "DATABASE":
		    									Parameters.DATABASE = Restrictions[3];
		    									break;
		    								default:
		    									Memory.ERROR = "ERROR 003: SET instruction uses unrecognized parameter.";
	    										return false;
		    							}
		    						}
		    						else
		    						{
		    							Memory.ERROR = "ERROR 004: SET instruction missing 'AS'.";
	    								return false;
		    						}
		    					}
	    					}
	    					catch (IndexOutOfRangeException)
	    					{
	    						Memory.ERROR = "ERROR 002: No tables found in code";
	    						return false;
	    					}
		    				
		    				if (CodeRead)
		    				{
		    					if (Restrictions[0].ToUpper().Equals("PRIMARY"))
		    					{
		    						// The search covers every column slot, the last one included;
		    						// spare slots counted by the first pass stay null.
		    						for (int i = 0; i < DataMatrix[TableCount].Columns.Length; i++)
		    						{
		    							if (DataMatrix[TableCount].Columns[i] != null && DataMatrix[TableCount].Columns[i].Name.Equals(Restrictions[2]))
		    							{
		    								DataMatrix[TableCount].Columns[i].Primary = true;
		    								i = DataMatrix[TableCount].Columns.Length;
		    							}
		    						}
		    					}
		    					else if (Restrictions[0].ToUpper().Equals("FOREIGN"))
		    					{
		    						try
		    						{
		    							if (Restrictions[3].ToUpper().Equals("FROM"))
			    						{
			    							for (int i = 0; i < DataMatrix[TableCount].Columns.Length; i++)
				    						{
				    							if (DataMatrix[TableCount].Columns[i] != null && DataMatrix[TableCount].Columns[i].Name.Equals(Restrictions[2]))
				    							{
				    								DataMatrix[TableCount].Columns[i].Foreign = true;
				    								DataMatrix[TableCount].Columns[i].ForeignTable = Restrictions[4];
				    								i = DataMatrix[TableCount].Columns.Length;
				    							}
				    						}
			    						}
			    						else
			    						{
			    							Memory.ERROR = "ERROR 006: Foreign key definition missing 'FROM':\n\n" + Codelines[j];
		    								return false;
			    						}
		    						}
		    						catch (IndexOutOfRangeException)
		    						{
		    							Memory.ERROR = "ERROR 007: Foreign key definition have wrong syntax:\n\n" + Codelines[j];
		    							return false;
		    						}
		    					}
		    					else if (Restrictions[0].ToUpper().Equals("IDENTITY"))
		    					{
		    						for (int i = 0; i < DataMatrix[TableCount].Columns.Length; i++)
		    						{
		    							if (DataMatrix[TableCount].Columns[i] != null && DataMatrix[TableCount].Columns[i].Name.Equals(Restrictions[2]))
		    							{
		    								DataMatrix[TableCount].Columns[i].Identity = true;
		    								i = DataMatrix[TableCount].Columns.Length;
		    							}
		    						}
		    					}
		    					else
		    					{
		    						// CurrentColumns indexes the slot counted in the first pass; the second
		    						// pass must count statements the same way or this overruns.
		    						DataMatrix[TableCount].Columns[CurrentColumns] = new Column();
		    						DataMatrix[TableCount].Columns[CurrentColumns].Name = Restrictions[0];
		    						DataMatrix[TableCount].Columns[CurrentColumns].DataType = Restrictions[1];
		    						
		    						try
		    						{
		    							if (Restrictions[2].ToUpper().Equals("NULL"))
			    						{
			    							DataMatrix[TableCount].Columns[CurrentColumns].Nullable = true;
			    						}
			    						else if ((Restrictions[2] + " " + Restrictions[3]).ToUpper().Equals("NOT NULL"))
			    						{
			    							DataMatrix[TableCount].Columns[CurrentColumns].Nullable = false;
			    						}
			    						else
			    						{
			    							Memory.ERROR = "ERROR 005: Table Field definition have wrong sintax around:\n\n" + Codelines[j];
		    								return false;
			    						}
		    						}
		    						catch (IndexOutOfRangeException)
		    						{
		    							Memory.ERROR = "ERROR 005: Table Field definition have wrong sintax around:\n\n" + Codelines[j];
		    							return false;
		    						}
		    						
		    						CurrentColumns++;
		    					}
		    				}
		    				
		    				// Runs after the CodeRead block so the TABLE statement itself is not also
		    				// added as an ordinary column.
		    				if (Restrictions[0].ToUpper().Equals("TABLE"))
		    				{
		    					if (CurrentColumns != 0)
		    					{
		    						
		    						CurrentColumns = 0;
		    					}
		    					CodeRead = true;
		    					TableCount++;
		    					// The statement reads "TABLE [Name]col type NULL" after the
		    					// first-pass replace, so token 1 is the name and tokens 2–5
		    					// describe the first column.
		    					DataMatrix[TableCount].Name = Restrictions[1].Replace("[", "").Replace("]", "");
			    				DataMatrix[TableCount].Columns[CurrentColumns] = new Column();
			    				DataMatrix[TableCount].Columns[CurrentColumns].Name = Restrictions[2];
			    				DataMatrix[TableCount].Columns[CurrentColumns].DataType = Restrictions[3];
			    				
			    				try
			    				{
			    					if (Restrictions[4].ToUpper().Equals("NULL"))
				    				{
				    					DataMatrix[TableCount].Columns[CurrentColumns].Nullable = true;
				    				}
				    				else if ((Restrictions[4] + " " + Restrictions[5]).ToUpper().Equals("NOT NULL"))
					    			{
					    				DataMatrix[TableCount].Columns[CurrentColumns].Nullable = false;
					    			}
					    			else
					    			{
					    				Memory.ERROR = "ERROR 005: Table Field definition have wrong sintax around:\n\n" + Codelines[j];
		    							return false;
					    			}
			    				}
    							catch (IndexOutOfRangeException)
    							{
    								Memory.ERROR = "ERROR 005: Table Field definition have wrong sintax around:\n\n" + Codelines[j];
		    						return false;
    							}
				    			
				    			CurrentColumns++;
		    				}
	    				}
	    			}
	    			catch (IndexOutOfRangeException)
	    			{
	    				Memory.ERROR = "ERROR GEN: Ixrolia Dormemex ha fallado al ejecutar este código Ixrolia.\n Puede intente correrlo de tabla en tabla.";
		    			return false;
	    			}
	    		}
	    		return true;
	    	}
	    	catch (OverflowException)
	    	{
	    		Memory.ERROR = "ERROR 002: No tables found in code";
	    		return false;
	    	}
    	}
    }
}

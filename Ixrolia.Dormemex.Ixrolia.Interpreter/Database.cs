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
	    		string[] Cste = Code.Replace("](", "]").Replace("\n", "").Replace("\r", "").Replace("\t", "").Replace(")T", "T").Split(';');
	    		
	    		int TC = -1;
	    		int FC = 0;
	    		string Ncjcta = "";
	    		bool sTb = false;
	    		
	    		for (int j = 0; j < Cste.Length; j++)
	    		{
    				if (!Cste[j].Equals(")"))
    				{
    					if (Cste[j].IndexOf("/*") != -1)
    					{
	    					try
	    					{
			    				// Loops while an opener precedes a closer; a closer left without
			    				// its opener makes Substring throw, and an opener left without its
			    				// closer throws below, both reported as ERROR 001.
			    				while (Cste[j].IndexOf("/*") < Cste[j].IndexOf("*/"))
			    				{
						    		// Removing the block can leave a ")" glued to the next
						    		// "TABLE"; the ")T" replacement separates them so the TABLE
						    		// check below still matches.
						    		Cste[j] = Cste[j].Replace(Cste[j].Substring(Cste[j].IndexOf("/*"), (Cste[j].IndexOf("*/") + 2) - Cste[j].IndexOf("/*")), "").Replace(")T", "T");
						    	}
			    				if (Cste[j].IndexOf("/*") != -1)
			    					throw new ArgumentOutOfRangeException();
			    			}
			    			catch (ArgumentOutOfRangeException e)
			    			{
			    				Memory.ERROR = "ERROR 001: Illegal Commentary found around\n\n'" + Cste[j] + "'";
			    				return false;
			    			}
	    				}
	    				
	    				// First pass: each statement containing "TABLE [" starts a new table and
	    				// closes the previous table's column count into Ncjcta.
	    				if (Cste[j].ToUpper().Contains("TABLE ["))
		    			{
		    				TC++;
		    				if (FC != 0)
		    				{
		    					Ncjcta += FC + ",";
		    					FC = 0;
		    				}
		    				sTb = true;
		    			}
		    			
		    			if (sTb)
		    			{
		    				// Every statement after the first table counts as a slot unless it is
		    				// empty or its first word is IDENTITY, FOREIGN or PRIMARY, as the second
		    				// pass reads it; SET statements after a table also add a slot.
		    				string Orden = Cste[j].Trim().Split(' ')[0].ToUpper();
		    				if (Orden != "" && Orden != "IDENTITY" && Orden != "FOREIGN" && Orden != "PRIMARY")
		    				{
		    					FC++;
		    				}
		    				
		    			}
		    		}
	    		}
	    		// Ncjcta ends up like "3,2," for two tables; the trailing empty entry is never
	    		// read because only TC + 1 sizes are parsed.
	    		Ncjcta += FC + ",";
	    		
	    		// With no table TC stays -1 and this makes an empty array rather than throwing.
	    		DataMatrix = new Table[TC + 1];
	    		
	    		string[] SzAd = Ncjcta.Split(',');
	    		for (int j = 0; j < DataMatrix.Length; j++)
	    		{
	    			DataMatrix[j] = new Table(new Column[int.Parse(SzAd[j])]);
	    		}
	    		
	    		bool sTbs = false;
	    		TC = -1;
	    		FC = 0;
	    		for (int j = 0; j < Cste.Length; j++)
	    		{
	    			// Second pass tokenizes on spaces; an empty statement gives no tokens and
	    			// is skipped, as the first pass did not count it.
	    			string[] Ocpt = Cste[j].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
	    			try
	    			{
	    				if (Ocpt.Length > 0 && !Ocpt[0].Equals(")"))
	    				{
			    			try
			    			{
	    						if (Ocpt[0].ToUpper().Equals("TABLE"))
		    					{
		    						// A TABLE statement ends the current table before the block
		    						// below opens the next one.
		    						sTbs = false;
		    					}
		    				
		    				
		    					if (Ocpt[0].ToUpper().Equals("SET"))
		    					{
		    						sTbs = false;
		    						if (Ocpt[2].ToUpper().Equals("AS"))
		    						{
		    							switch (Ocpt[1])
		    							{
		    								case "OUTPUT_DBMS":
		    									Parameters.OUTPUT_DBMS = Ocpt[3];
		    									break;
		    								case "OUTPUT_PLAT":
		    									Parameters.OUTPUT_PLAT = Ocpt[3];
		    									break;
		    								case "DB_SERVER":
		    									Parameters.DB_SERVER = Ocpt[3];
		    									break;
		    								case "DB_USER":
		    									Parameters.DB_USER = Ocpt[3];
		    									break;
		    								case "DB_USER_PASS":
		    									Parameters.DB_USER_PASS = Ocpt[3];
		    									break;
		    								case "DATABASE":
		    									Parameters.DATABASE = Ocpt[3];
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
	    					catch (IndexOutOfRangeException e)
	    					{
	    						Memory.ERROR = "ERROR 002: No tables found in code";
	    						return false;
	    					}
		    				
		    				if (sTbs)
		    				{
		    					if (Ocpt[0].ToUpper().Equals("PRIMARY"))
		    					{
		    						// The search covers every column slot, the last one included;
		    						// spare slots counted by the first pass stay null.
		    						for (int i = 0; i < DataMatrix[TC].Columns.Length; i++)
		    						{
		    							if (DataMatrix[TC].Columns[i] != null && DataMatrix[TC].Columns[i].Name.Equals(Ocpt[2]))
		    							{
		    								DataMatrix[TC].Columns[i].Primary = true;
		    								i = DataMatrix[TC].Columns.Length;
		    							}
		    						}
		    					}
		    					else if (Ocpt[0].ToUpper().Equals("FOREIGN"))
		    					{
		    						try
		    						{
		    							if (Ocpt[3].ToUpper().Equals("FROM"))
			    						{
			    							for (int i = 0; i < DataMatrix[TC].Columns.Length; i++)
				    						{
				    							if (DataMatrix[TC].Columns[i] != null && DataMatrix[TC].Columns[i].Name.Equals(Ocpt[2]))
				    							{
				    								DataMatrix[TC].Columns[i].Foreign = true;
				    								DataMatrix[TC].Columns[i].ForeignTable = Ocpt[4];
				    								i = DataMatrix[TC].Columns.Length;
				    							}
				    						}
			    						}
			    						else
			    						{
			    							Memory.ERROR = "ERROR 006: Foreign key definition missing 'FROM':\n\n" + Cste[j];
		    								return false;
			    						}
		    						}
		    						catch (IndexOutOfRangeException e)
		    						{
		    							Memory.ERROR = "ERROR 007: Foreign key definition have wrong syntax:\n\n" + Cste[j];
		    							return false;
		    						}
		    					}
		    					else if (Ocpt[0].ToUpper().Equals("IDENTITY"))
		    					{
		    						for (int i = 0; i < DataMatrix[TC].Columns.Length; i++)
		    						{
		    							if (DataMatrix[TC].Columns[i] != null && DataMatrix[TC].Columns[i].Name.Equals(Ocpt[2]))
		    							{
		    								DataMatrix[TC].Columns[i].Identity = true;
		    								i = DataMatrix[TC].Columns.Length;
		    							}
		    						}
		    					}
		    					else
		    					{
		    						// FC indexes the slot counted in the first pass; the second
		    						// pass must count statements the same way or this overruns.
		    						DataMatrix[TC].Columns[FC] = new Column();
		    						DataMatrix[TC].Columns[FC].Name = Ocpt[0];
		    						DataMatrix[TC].Columns[FC].DataType = Ocpt[1];
		    						
		    						try
		    						{
		    							if (Ocpt[2].ToUpper().Equals("NULL"))
			    						{
			    							DataMatrix[TC].Columns[FC].Nullable = true;
			    						}
			    						else if ((Ocpt[2] + " " + Ocpt[3]).ToUpper().Equals("NOT NULL"))
			    						{
			    							DataMatrix[TC].Columns[FC].Nullable = false;
			    						}
			    						else
			    						{
			    							Memory.ERROR = "ERROR 005: Table Field definition have wrong sintax around:\n\n" + Cste[j];
		    								return false;
			    						}
		    						}
		    						catch (IndexOutOfRangeException e)
		    						{
		    							Memory.ERROR = "ERROR 005: Table Field definition have wrong sintax around:\n\n" + Cste[j];
		    							return false;
		    						}
		    						
		    						FC++;
		    					}
		    				}
		    				
		    				// Runs after the sTbs block so the TABLE statement itself is not also
		    				// added as an ordinary column.
		    				if (Ocpt[0].ToUpper().Equals("TABLE"))
		    				{
		    					if (FC != 0)
		    					{
		    						
		    						FC = 0;
		    					}
		    					sTbs = true;
		    					TC++;
		    					// The statement reads "TABLE [Name]col type NULL" after the
		    					// first-pass replace, so token 1 is the name and tokens 2–5
		    					// describe the first column.
		    					DataMatrix[TC].Name = Ocpt[1].Replace("[", "").Replace("]", "");
			    				DataMatrix[TC].Columns[FC] = new Column();
			    				DataMatrix[TC].Columns[FC].Name = Ocpt[2];
			    				DataMatrix[TC].Columns[FC].DataType = Ocpt[3];
			    				
			    				try
			    				{
			    					if (Ocpt[4].ToUpper().Equals("NULL"))
				    				{
				    					DataMatrix[TC].Columns[FC].Nullable = true;
				    				}
				    				else if ((Ocpt[4] + " " + Ocpt[5]).ToUpper().Equals("NOT NULL"))
					    			{
					    				DataMatrix[TC].Columns[FC].Nullable = false;
					    			}
					    			else
					    			{
					    				Memory.ERROR = "ERROR 005: Table Field definition have wrong sintax around:\n\n" + Cste[j];
		    							return false;
					    			}
			    				}
    							catch (IndexOutOfRangeException e)
    							{
    								Memory.ERROR = "ERROR 005: Table Field definition have wrong sintax around:\n\n" + Cste[j];
		    						return false;
    							}
				    			
				    			FC++;
		    				}
	    				}
	    			}
	    			catch (IndexOutOfRangeException e)
	    			{
	    				Memory.ERROR = "ERROR GEN: Ixrolia Dormemex ha fallado al ejecutar este código Ixrolia.\n Puede intente correrlo de tabla en tabla.";
		    			return false;
	    			}
	    		}
	    		return true;
	    	}
	    	catch (OverflowException e)
	    	{
	    		Memory.ERROR = "ERROR 002: No tables found in code";
	    		return false;
	    	}
    	}
    }
}

/*
 * Wraps a BpmParams object as a savable ASCII configuration file that uses the bpDef extension for
 * both working and output files. Dirty is found by comparing Data's current serialized text with a
 * snapshot taken whenever Dirty is set to false. Save changes the in-memory struct version to a
 * different value for writing, writes the file, changes it back, advances the data through
 * AutoIncrement and then takes the clean snapshot. Validation and rule checks go straight to Data.
 */
using System;
using System.IO;
using System.Collections.Generic;
using GalnoRex.Common;

namespace BpmGen2GUI
{
	public class BPMConfigurationFile : ConfigurationFile
	{
		#region Constructor
		public BPMConfigurationFile()
			: base()
		{
			Data = new BpmParams();
		}
		# endregion

		#region Properties
		public static string WorkingFileExtension
		{
			get
			{
				return "bpDef";
			}
		}

		public static string OutputFileExtension
		{
			get
			{
				return "bpDef";
			}
		}

		public static string WorkingFilterString
		{
			get
			{
				return "bpDef files (*.bpDef)|*.bpDef";
			}
		}

		public static string OutputFilterString
		{
			get
			{
				return "bpDef files (*.bpDef)|*.bpDef";
			}
		}

		public override string WorkingExtension
		{
			get
			{
				return WorkingFileExtension;
			}
		}

		public override string OutputExtension
		{
			get
			{
				return OutputFileExtension;
			}
		}

		public override string WorkingOpenSaveFilterString
		{
			get
			{
				return WorkingFilterString;
			}
		}

		public override string OutputOpenSaveFilterString
		{
			get
			{
				return OutputFilterString;
			}
		}

		public override bool Savable
		{
			get
			{
				return true;
			}
		}

		public override FileType OutputFileType
		{
			get
			{
				return FileType.ASCII;
			}
		}

		/// <summary>
		/// Setting true drops the snapshot; setting false captures Data's serialized text, so any
		/// later edit makes the getter return true until the next clean point.
		/// </summary>
		public override bool Dirty
		{
			protected set
			{
				if (value == true)
				{
					_lastSaved = null;
				}
				else
				{
					_lastSaved = this.Data.WriteToString();
				}
			}

			get
			{
				return (_lastSaved != Data.WriteToString());
			}
		}
		#endregion

		#region Public methods
		public override string[] CheckRules()
		{
			return CheckRules(Data.PlatformRules);
		}

		public override string[] CheckRules(PlatformRules newRules)
		{
			return Data.CheckRules(newRules);
		}
		#endregion

		public static BPMConfigurationFile CreateInstance()
		{
			return new BPMConfigurationFile();
		}

		/// <summary>
		/// Replaces the empty BpmParams made by the constructor with one loaded from the file; no
		/// clean snapshot is taken here.
		/// </summary>
		public static ConfigurationFile ReadFromFile(string filename, List<Type> types)
		{
			return new BPMConfigurationFile() {

			Data = BpmParams.ReadFromFile(filename) 

			};
		}

		public override void Save()
		{
			GalnoRex.Common.ErrorLog.TraceEntry("File: " + WorkingFilePath);
			// The original value is kept so a failed write can restore it before the exception
			// propagates; AutoIncrement and the clean snapshot are then skipped.
			Byte structVersion = this.Data.BpmStructVersion;

			// Values 0 to 4 become 16, 33, 34, 35 and 36 for writing; any higher value becomes 37.
			switch (this.Data.BpmStructVersion)
			{
				case 0:
					this.Data.BpmStructVersion = 16;
					break;
				case 1:
					this.Data.BpmStructVersion = 33;
					break;
				case 2:
					this.Data.BpmStructVersion = 34;
					break;
				case 3:
					this.Data.BpmStructVersion = 35;
					break;
				case 4:
					this.Data.BpmStructVersion = 36;
					break;
				default:
					this.Data.BpmStructVersion = 37;
					break;
			}
			try
			{
				this.Data.WriteToFile(WorkingFilePath);
			}
			catch
			{
				this.Data.BpmStructVersion = structVersion;
				throw;
			}
			this.Data.AutoIncrement();
			// Reverses the mapping after a successful write; for example 3 is written as 35 and
			// restored to 3, while an original 7 is written as 37 and comes back as 5.
			switch (this.Data.BpmStructVersion)
			{
				case 16:
					this.Data.BpmStructVersion = 0;
					break;
				case 33:
					this.Data.BpmStructVersion = 1;
					break;
				case 34:
					this.Data.BpmStructVersion = 2;
					break;
				case 35:
					this.Data.BpmStructVersion = 3;
					break;
				case 36:
					this.Data.BpmStructVersion = 4;
					break;
				default:
					this.Data.BpmStructVersion = 5;
					break;
			}
			// Taken after AutoIncrement, so the incremented values count as saved.
			Dirty = false;

			GalnoRex.Common.ErrorLog.TraceExit("");
		}

		public override string[] Validate()
		{
			GalnoRex.Common.ErrorLog.TraceEntry("File: " + WorkingFilePath);
			string[] errorList;

			errorList = this.Data.Validate();
			GalnoRex.Common.ErrorLog.TraceExit("");
			return errorList;
		}

		public BpmParams Data { get; set; }
		private string _lastSaved = String.Empty;
	}
}

/*
 * Resolves localizer string ids by enum name. The prefix plus the core string gives the caption
 * id, and the same name with "_Description" appended gives the description id.
 */
namespace DevExpress.XtraDiagram.Bars {
	using System;
	using DevExpress.Diagram.Core.Localization;
	class LocalizationHelper {
		const string suffixCore = "_Description";
		DiagramControlStringId menuCaptionStringIdCore;
		DiagramControlStringId descriptionStringIdCore;
		public LocalizationHelper(string prefix, string coreString) {
			PrefixString = prefix;
			CoreString = coreString;
			// For example, prefix "A" and core "B" look up enum names "AB" and "AB_Description".
			this.menuCaptionStringIdCore = CalcStringId(PrefixString + CoreString);
			this.descriptionStringIdCore = CalcStringId(PrefixString + CoreString + suffixCore);
		}
		protected string PrefixString { get; private set; }
		protected string CoreString { get; private set; }
		public virtual DiagramControlStringId MenuCaptionStringId { get { return menuCaptionStringIdCore; } }
		public virtual DiagramControlStringId DescriptionStringId { get { return descriptionStringIdCore; } }
		/// <summary>
		/// Returns baseValue unchanged if a description id exists, and an empty string otherwise.
		/// </summary>
		public string GetDescription(string baseValue) {
			if(DescriptionStringId == DiagramControlStringId.None)
				return string.Empty;
			return baseValue;
		}
		static DiagramControlStringId CalcStringId(string commandStringWithPrefixAndSuffix) {
			DiagramControlStringId result;
			// A name that is not an enum member maps to None, which GetDescription uses to blank
			// the text.
			if(!Enum.TryParse(commandStringWithPrefixAndSuffix, out result)) {
				return DiagramControlStringId.None;
			}
			return result;
		}
	}
}

/*
 * Models a cover ring whose Type string, in the form DN<diameter>-H<height>, sets its Diameter and
 * Height. A Type that is empty, does not match, or has digits that do not fit an int resets both
 * to 0. The article number and the .re2 file are derived from Type on each read, and the file path
 * also depends on the static AuflageringDirectory.
 */
using Common.ManholeUtil;
using Common.Model.Elements.Anker;
using Common.Model.Interfaces;
using Common.Model.Utils;
using Newtonsoft.Json;
using BrideBex.Common.Data.CadFiles;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.IO;
using System;

namespace Common.Model.Elements.Top
{
    [BauteilType(BauteilType.APT_Auflagering)]
    public class CoverRingModel : INotifyPropertyChanged, IArtikelNummer, IRe2File
    {
        /// <summary>
        /// Match searches anywhere in the string, so "X-DN625-H100-Y" yields Diameter 625 and
        /// Height 100.
        /// </summary>
        private readonly Regex REGEX = new Regex("DN([0-9]+)-H([0-9]+)");

        /// <summary>
        /// Static, and must be set before Re2File is read, since Path.Combine throws on a null
        /// path.
        /// </summary>
        public static string AuflageringDirectory;

        public string ArticleNumber
        {
            get
            {
                var bauteilType = GetType().GetAttribute<BauteilTypeAttribute>();

                return ArticleNumberUtil.GetArticleNumber(bauteilType, Type);
            }
        }

        [JsonIgnore]
        public Re2File Re2File
        {
            // A new Re2File is built on every read and is excluded from JSON by the attribute
            // above.
            get { return new Re2File(Path.Combine(AuflageringDirectory, Type + ".re2"), 1000d); }
        }

        private int _height = 0;
        public int Height
        {
            get { return _height; }
            // Private setter, so Height changes only by parsing Type or through Reset.
            private set
            {
                if (_height == value)
                    return;

                _height = value;
                NotifyPropertyChanged(nameof(Height));
            }
        }

        private int _diameter = 0;
        public int Diameter
        {
            get { return _diameter; }
            private set
            {
                if (_diameter == value)
                    return;

                _diameter = value;
                NotifyPropertyChanged(nameof(Diameter));
            }
        }

        string type = string.Empty;
        public string Type
        {
            get { return type; }
            set
            {
                // Compares with ordinal, case-sensitive rules, so "dn625-h100" counts as a change
                // from "DN625-H100".
                if (string.Equals(type, value, StringComparison.Ordinal))
                    return;

                type = value;
                // These notifications fire before SetValues runs, so handlers at this point still
                // see the old Diameter and Height. Those two properties then raise their own
                // events if their values change.
                NotifyPropertyChanged(nameof(ArticleNumber));
                NotifyPropertyChanged(nameof(Re2File));
                NotifyPropertyChanged(nameof(Type));
                SetValues();
            }
        }

        private void SetValues()
        {
            if (string.IsNullOrEmpty(Type))
            {
                Reset();
                return;
            }

            var match = REGEX.Match(Type);
            if (!match.Success)
            {
                Reset();
                return;
            }

            // TryParse fails on a digit run too long for int, for example "DN99999999999-H100",
            // which resets both values instead of throwing.
            if (!int.TryParse(match.Groups[1].Value, out int diameter))
            {
                Reset();
                return;
            }
            if (!int.TryParse(match.Groups[2].Value, out int height))
            {
                Reset();
                return;
            }

            Diameter = diameter;
            Height = height;
        }

        public void Reset()
        {
            Diameter = 0;
            Height = 0;
        }

        /// <summary>
        /// Defaults to 10 and is independent of Type.
        /// </summary>
        int _moertelHeight = 10;
        public int MoertelHeight
        {
            get { return _moertelHeight; }
            set
            {
                if (_moertelHeight == value)
                    return;

                _moertelHeight = value;
                NotifyPropertyChanged(nameof(MoertelHeight));
            }
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

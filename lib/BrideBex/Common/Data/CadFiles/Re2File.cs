using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BrideBex.Common.Data.CadFiles
{
    /// <summary>
    /// Reads a .re2 file: lines containing "***" separate profiles, and two marker lines set the
    /// sleeve heights.
    /// </summary>
    public sealed class Re2File
    {
        // Point that has the lowest X and Y and Z values over all points
        private Re2Point minPoint = new Re2Point(Double.MaxValue, Double.MaxValue, Double.MaxValue);
        // Point that has the highest X and Y and Z values over all points
        private Re2Point maxPoint = new Re2Point(Double.MinValue, Double.MinValue, Double.MinValue);
        // Radius that has the lowest value overall points
        private double minRadius = Double.MaxValue;
        /// <summary>
        /// With no valid points, MinPoint stays at MaxValue, MaxPoint at MinValue and MinRadius at
        /// MaxValue.
        /// </summary>
        private double maxRadius = 0;

        private double sleeveHeightTop = 0;
        private double sleeveHeightBottom = 0;

        private List<Profile> profiles = new List<Profile>();

        public Re2File()
        {

        }

        /// <param name="convertToMM">Faktor, um mit welchem alle geparsten Punkte multipliziert werden</param>
        public Re2File(string file, double convertToMM = 1.0)
        {
            string[] allLines;

            try
            {
                // The first line is always skipped as a header, whatever it holds.
                allLines = File.ReadAllLines(file).Skip(1).ToArray();
            }
            catch (IOException e)
            {
                // Any IOException, not only a missing file, ends up as FileNotFoundException.
                throw new FileNotFoundException("[Geometriy Data .re2 not fpund!]", e);
            }

            Profile profile = new Profile();

            foreach (string line in allLines)
            {
                // A separator before any point is ignored, so repeated or leading "***" lines do
                // not make empty profiles; if the profile is empty the line falls through to the
                // other checks.
                if (line.Contains("***") && profile.Size() != 0)
                {
                    // The copy is required because profile is cleared and reused for the next
                    // block.
                    Profile temp = new Profile(profile); // Make a copy

                    // Add the new profile
                    this.profiles.Add(temp);

                    // Update the minimal reached Point
                    this.minPoint = Profile.Min(this.minPoint, temp.MinPoint);

                    // Update the maximal reached Point
                    this.maxPoint = Profile.Max(this.maxPoint, temp.MaxPoint);

                    // Update the minimal reached radius
                    this.minRadius = Math.Min(this.minRadius, temp.MinRadius);

                    this.maxRadius = Math.Max(this.maxRadius, temp.MaxRadius);
                    profile.Clear();
                }
                else if (line.Contains("Muffe Top"))
                {
                    // Only Y is kept, already scaled; a later marker line overwrites an earlier
                    // one, and a missing one leaves 0.
                    this.sleeveHeightTop = new Re2Point(line, convertToMM).Y;
                }
                else if (line.Contains("Muffe Bottom"))
                {
                    this.sleeveHeightBottom = new Re2Point(line, convertToMM).Y;

                }
                else
                {
                    // parse the line
                    profile.AddPoint(line, convertToMM);
                }
            }

            // If there are some point not pushed yet into profiles
            if (profile.Size() != 0)
            {
                // Add the new profile
                this.profiles.Add(profile);

                // Update the minimal reached Point
                this.minPoint = Profile.Min(this.minPoint, profile.MinPoint);

                // Update the maximal reached Point
                this.maxPoint = Profile.Max(this.maxPoint, profile.MaxPoint);

                // Update the minimal reached radius
                this.minRadius = Math.Min(this.minRadius, profile.MinRadius);

                // The last block needs no closing "***"; without this step its points would be
                // lost.
                this.maxRadius = Math.Max(this.maxRadius, profile.MaxRadius);
            }
        }

        public int Size()
        {
            return this.profiles.Count;
        }

        #region PROPERTIES

        public Re2Point MinPoint
        {
            get
            {
                return this.minPoint;
            }
        }

        public Re2Point MaxPoint
        {
            get
            {
                return this.maxPoint;
            }
        }

        public double MinRadius
        {
            get
            {
                return this.minRadius;
            }
        }
        public double MaxRadius
        {
            get
            {
                return maxRadius;
            }
        }


        public double SleeveHeightTop
        {
            get
            {
                return this.sleeveHeightTop;
            }
        }

        public double SleeveHeightBottom
        {
            get
            {
                return this.sleeveHeightBottom;
            }
        }

        public List<Profile> Profiles
        {
            get
            {
                return this.profiles;
            }
        }

        #endregion
        #region METHODS

        /// <param name="idx">Index welches Profil aus dem File</param>
        public Profile GetProfile(int idx = 0)
        {
            // A negative idx passes this check and throws instead of returning null.
            if (profiles != null && idx < this.profiles.Count())
                return this.profiles[idx];
            else
                return null;
        }

        /// <summary>
        /// Reverses only the profile order; the points inside each profile stay in place.
        /// </summary>
        public void Reverse()
        {
            Profiles.Reverse();
        }

        /// <summary>
        /// Profiles are new lists but share the Re2Point objects with this file.
        /// </summary>
        public Re2File Clone()
        {
            Re2File re2File = new Re2File();
            foreach (var item in profiles)
            {
                re2File.profiles.Add(new Profile(item));
            }
            re2File.minPoint = new Re2Point(minPoint.X, minPoint.Y, minPoint.Z);
            re2File.maxPoint = new Re2Point(maxPoint.X, maxPoint.Y, maxPoint.Z);
            re2File.maxRadius = maxRadius;
            re2File.minRadius = minRadius;
            re2File.sleeveHeightBottom = sleeveHeightBottom;
            re2File.sleeveHeightTop = sleeveHeightTop;
            return re2File;
        }
        #endregion
    }
}

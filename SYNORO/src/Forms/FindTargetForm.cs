/*
 * Lets the user search one combined list of planets, NGC catalog objects and bright stars, narrow
 * it by object type, minimum altitude and side of the meridian, and pick a target whose J2000
 * RA/Dec and current alt/az are shown in the text boxes below the list. The constructor builds the
 * master list `_searchableItems` once, in a fixed order: planets, then NGC objects, then stars.
 * FilterSearchableObjects rebuilds the list view from that master list whenever a filter control
 * changes or the form becomes visible. Alt/az is worked out from the observer location in
 * SELMENEX.Settings and the current Julian day. Choosing a list item fills the coordinate boxes
 * and raises RaDec2000Selected. The Goto and Add to Model buttons parse those boxes again, so
 * coordinates typed by hand work too.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PWI4Core;
using PWLib.Astro;
using PWLib.Catalogs;
using PWLib.Maths;
using PWLibForms;
using PWI4Core.Services;
using PWLib;
using PWLibForms.Forms;

namespace SYNORO.Forms
{
    public partial class FindTargetForm : Form
    {
        /// <summary>
        /// Planet positions used by the filter. RefreshPlanets computes them at construction and
        /// again on each timerRefreshPlanets tick, so a planet's filtered altitude can be up to one
        /// timer interval old.
        /// </summary>
        private Planets _planets;
        /// <summary>
        /// Master list of every selectable item, in display order; it is never cleared. The list
        /// view shows a subset of these same instances, so the ForeColor set while filtering stays
        /// on the shared item.
        /// </summary>
        private List<ListViewItem> _searchableItems;
        private DorrovanCsvFile _dorrovanNgcCatalog = new DorrovanCsvFile();
        private BrightStarCatalog _bsc = new BrightStarCatalog();
        /// <summary>
        /// Placeholder row shown when nothing passes the type and text filters; a click on it is
        /// ignored.
        /// </summary>
        private ListViewItem _noResultsFoundItem = new ListViewItem("No results found");
        /// <summary>
        /// Header row above the excluded matches; its text is rewritten with the real count on each
        /// filter pass, and it has no Tag.
        /// </summary>
        private ListViewItem _resultsExcludedItem = new ListViewItem("X results excluded by visibility filters");
        /// <summary>
        /// When true, FilterSearchableObjects returns at once. This lets SetAllObjectTypeCheckboxes
        /// flip seven checkboxes without rebuilding the list seven times.
        /// </summary>
        private bool _pauseFilterUpdates = false;

        public FindTargetForm()
        {
            // Must run first, because every later step touches designer-created controls.
            InitializeComponent();

            WinFormsThemer.ApplyTheme(this);
            // Created before the Populate calls, which only append to it, so planets come first,
            // then NGC objects, then stars.
            _searchableItems = new List<ListViewItem>();
            // Fills `_planets` so the first filter pass has planet positions. The list view itself
            // stays empty until VisibleChanged triggers the first filter.
            RefreshPlanets();
            PopulatePlanets();
            PopulateCatalogObjects();

            // Bold makes the excluded-matches header stand apart from the gray rows listed under
            // it.
            _resultsExcludedItem.Font = new System.Drawing.Font(_resultsExcludedItem.Font, System.Drawing.FontStyle.Bold);

            TextBoxUtils.SelectAllTextWhenFocused(textBoxCatalogSearch);
            TextBoxUtils.AddClearButton(this.textBoxCatalogSearch);

            PWLibForms.GuiUtil.SetControlDoubleBuffered(listViewLocalCatalogResults);

            // Sets the column width once at start; ClientSizeChanged keeps it in step after that.
            SetColumnToFullWidth();
        }

        /// <summary>
        /// Raised with J2000 RA and Dec in radians when a list item is chosen, when SetTargetRaDec
        /// is called with raiseEvent true, and before GotoRaDec.
        /// </summary>
        public event Action<double, double> RaDec2000Selected;
        /// <summary>
        /// Raised only by the Goto button, and only after both text boxes parse.
        /// </summary>
        public event Action<double, double> GotoRaDec;
        /// <summary>
        /// Raised only by the Add to Model button; unlike Goto, it does not raise RaDec2000Selected
        /// first.
        /// </summary>
        public event Action<double, double> ModelRaDec;

        /// <summary>
        /// Writes RA as HMS and Dec as DMS, then shows alt/az for the current moment; those boxes
        /// are not refreshed later. Passing raiseEvent false updates the display without notifying
        /// subscribers.
        /// </summary>
        public void SetTargetRaDec(double raRads, double decRads, bool raiseEvent = true)
        {
            textBoxRa.Text = Angle.FromRads(raRads).ToHms();
            textBoxDec.Text = Angle.FromRads(decRads).ToDms();

            var raDec = RaDec.FromRads(raRads, decRads);
            var altAz = RaDecToAltAz(raDec);
            textBoxAzimuthDegs.Text = altAz.Az.ToDms();
            textBoxAltitudeDegs.Text = altAz.Alt.ToDms();

            if (raiseEvent)
            {
                OnRaDec2000Selected(raRads, decRads);
            }
        }

        /// <summary>
        /// For some reason the List View stretchy column behavior doesn't work when maximized
        /// </summary>
        private void SetColumnToFullWidth()
        {
            // Leaves 15 pixels of the client width outside the column; for example, a client width
            // of 700 gives a column of 685. The 50-pixel floor keeps the column usable when the
            // view is very narrow: a width of 40 gives 25, which is raised to 50.
            var columnWidth = listViewLocalCatalogResults.ClientSize.Width - 15;
            if (columnWidth < 50)
            {
                columnWidth = 50;
            }

            listViewLocalCatalogResults.Columns[0].Width = columnWidth;
        }

        /// <summary>
        /// Reads the observer location and the clock on every call. During filtering, each item is
        /// therefore converted at its own current time, with nothing cached.
        /// </summary>
        private AltAz RaDecToAltAz(RaDec raDec)
        {
            var observerLocation = new LatLon(
                Angle.FromDegs(SELMENEX.Settings.LatitudeDegsNorth),
                Angle.FromDegs(SELMENEX.Settings.LongitudeDegsEast));

            double julianDay = AstroTime.JulianDay();

            return raDec.ToAltAz(observerLocation, julianDay);
        }


        /// <summary>
        /// Each Tag is a PlanetNames value, which the filter and the selection handler use to look
        /// up a position. Text search matches the enum name, not this display text.
        /// </summary>
        private void PopulatePlanets()
        {
            ListViewItem item;
            item = new ListViewItem("Mercury");
            item.Tag = PlanetNames.Mercury;
            _searchableItems.Add(item);

            item = new ListViewItem("Venus");
            item.Tag = PlanetNames.Venus;
            _searchableItems.Add(item);

            item = new ListViewItem("Mars");
            item.Tag = PlanetNames.Mars;
            _searchableItems.Add(item);

            item = new ListViewItem("Jupiter");
            item.Tag = PlanetNames.Jupiter;
            _searchableItems.Add(item);

            item = new ListViewItem("Saturn");
            item.Tag = PlanetNames.Saturn;
            _searchableItems.Add(item);

            item = new ListViewItem("Uranus");
            item.Tag = PlanetNames.Uranus;
            _searchableItems.Add(item);

            item = new ListViewItem("Neptune");
            item.Tag = PlanetNames.Neptune;
            _searchableItems.Add(item);

            item = new ListViewItem("Pluto");
            item.Tag = PlanetNames.Pluto;
            _searchableItems.Add(item);

            item = new ListViewItem("Moon");
            item.Tag = PlanetNames.Moon;
            _searchableItems.Add(item);

            item = new ListViewItem("Sun");
            item.Tag = PlanetNames.Sun;
            _searchableItems.Add(item);
        }

        /// <summary>
        /// The two catalogs load in separate try blocks, so a failed NGC load only shows a warning
        /// and the bright stars are still added, and the other way round.
        /// </summary>
        private void PopulateCatalogObjects()
        {
            try
            {
                // The catalog file is read from data/Ngc.csv under the executable's directory.
                string catalogPath = PathUtil.CombinePaths(Paths.CurrentExecutableDir, "data", "Ngc.csv");
                _dorrovanNgcCatalog.Load(catalogPath);

                // We add the objects with common names first, followed by the Messier objects,
                // followed by the rest of the objects
                List<ListViewItem> namedItems = new List<ListViewItem>();
                List<ListViewItem> messierItems = new List<ListViewItem>();
                List<ListViewItem> remainingItems = new List<ListViewItem>();

                foreach (var ngcObject in _dorrovanNgcCatalog.Objects)
                {
                    var nameList = new List<string>();
                    // Objects with no common name and no Messier number stay in the remaining
                    // bucket.
                    var listToAddTo = remainingItems;

                    // Choosing the bucket: a common name wins over a Messier number. An object
                    // with both goes to namedItems, one with only a Messier number goes to
                    // messierItems, and one with only an NGC number stays in remainingItems.
                    if (ngcObject.HasCommonName)
                    {
                        nameList.Add(ngcObject.CommonName);
                        listToAddTo = namedItems;
                    }

                    if (ngcObject.HasMessierNumber)
                    {
                        nameList.Add("M" + ngcObject.MessierNumber);
                        if (listToAddTo != namedItems)
                        {
                            listToAddTo = messierItems;
                        }
                    }

                    if (ngcObject.HasNgcNumber)
                    {
                        nameList.Add("NGC" + ngcObject.NgcNumber);
                    }

                    // Keeps every object listable even when it has no identifier.
                    if (nameList.Count == 0)
                    {
                        nameList.Add("NAME NOT FOUND");
                    }

                    // For example, an object with Messier number 5, NGC number 5904 and type
                    // "Globular cluster" becomes "M5, NGC5904 (Globular cluster)".
                    var name = string.Join(", ", nameList.ToArray()) + " (" + ngcObject.ObjectType + ")";
                    var item = new ListViewItem(name);
                    item.Tag = ngcObject;
                    listToAddTo.Add(item);
                }

                // Named objects are sorted alphabetically by their full display text.
                namedItems.Sort(delegate(ListViewItem a, ListViewItem b)
                {
                    return a.Text.CompareTo(b.Text);
                });

                // Messier objects are sorted by number, so M2 comes before M10, which a text sort
                // would reverse.
                messierItems.Sort(delegate (ListViewItem a, ListViewItem b)
                {
                    return ((DorrovanCsvObject)a.Tag).MessierNumber - ((DorrovanCsvObject)b.Tag).MessierNumber;
                });

                // The remaining objects are sorted numerically by NGC number.
                remainingItems.Sort(delegate (ListViewItem a, ListViewItem b)
                {
                    return ((DorrovanCsvObject)a.Tag).NgcNumber - ((DorrovanCsvObject)b.Tag).NgcNumber;
                });

                // Appending the buckets in turn puts named objects before Messier objects and
                // Messier objects before the rest, after the planets.
                foreach (var item in namedItems)
                {
                    _searchableItems.Add(item);
                }

                foreach (var item in messierItems)
                {
                    _searchableItems.Add(item);
                }

                foreach (var item in remainingItems)
                {
                    _searchableItems.Add(item);
                }
            }
            catch (Exception ex)
            {
                Notification.Warning("Unable to load NGC catalog", ex.Message, null);
            }

            // Add in bright stars
            try
            {
                _bsc.Load();

                List<ListViewItem> properStarNames = new List<ListViewItem>();
                List<ListViewItem> hrStarNames = new List<ListViewItem>();

                foreach (var star in _bsc.Stars)
                {
                    ListViewItem item = new ListViewItem(star.Name);
                    item.Tag = star;

                    // Names starting with "HR" keep their catalog order and go after the proper
                    // names, which are sorted alphabetically.
                    if (star.Name.StartsWith("HR"))
                    {
                        hrStarNames.Add(item);
                    }
                    else
                    {
                        properStarNames.Add(item);
                    }
                }

                properStarNames.Sort(delegate (ListViewItem a, ListViewItem b)
                {
                    return a.Text.CompareTo(b.Text);
                });

                foreach (var item in properStarNames)
                {
                    _searchableItems.Add(item);
                }

                foreach (var item in hrStarNames)
                {
                    _searchableItems.Add(item);
                }
            }
            catch (Exception ex)
            {
                Notification.Warning("Unable to load Bright Star Catalog", ex.Message, null);
            }
        }

        /// <summary>
        /// Builds a new Planets each time from the current settings, so a changed observer location
        /// is picked up on the next tick.
        /// </summary>
        private void RefreshPlanets()
        {
            _planets = new Planets(
                MathUtil.DegsToRads(SELMENEX.Settings.LatitudeDegsNorth),
                MathUtil.DegsToRads(SELMENEX.Settings.LongitudeDegsEast),
                0,
                "EMBEDDED_RESOURCE");

            _planets.CalculateAllPositions(AstroTime.JulianDay());
        }

        /// <summary>
        /// Rebuilds the list view. Items pass a type filter and then a search-text filter; the ones
        /// that pass are split by altitude and meridian side into visible rows (white) and excluded
        /// rows (light gray, listed after a header).
        /// </summary>
        private void FilterSearchableObjects()
        {
            if (_pauseFilterUpdates)
            {
                return;
            }

            // Counts items that passed the type and text filters, whatever their visibility; this
            // decides whether the "No results found" row is shown.
            var matchesBeforeVisibilityFiltering = 0;

            // BeginUpdate with EndUpdate in the finally block means the list repaints once, and is
            // not left frozen if something throws.
            listViewLocalCatalogResults.BeginUpdate();
            try
            {
                listViewLocalCatalogResults.Items.Clear();
                var filteredItems = new List<ListViewItem>();

                var searchValue = textBoxCatalogSearch.Text.Trim();

                // Check for Messier catalog numbers

                var messierCatalogNumber = -1;
                var ngcCatalogNumber = -1;

                // Watch Messier and NGC catalog numbers

                Match match;

                var matchAllMessierObjects = false;
                var matchAllNgcObjects = false;

                // A bare "m" or "messier", with optional trailing spaces, matches every object
                // that has a Messier number. Likewise, a bare "n" or "ngc" matches every object
                // with an NGC number.
                match = Regex.Match(searchValue, @"^m(essier)?\s*$", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    matchAllMessierObjects = true;
                }

                match = Regex.Match(searchValue, @"^n(gc)?\s*$", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    matchAllNgcObjects = true;
                }

                // "m31", "M 31" and "messier31" all give 31. A digit string too long for int makes
                // int.Parse throw, and the -1 fallback then matches no Messier number.
                match = Regex.Match(searchValue, @"^m(essier)?\s*(\d+)$", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    try
                    {
                        messierCatalogNumber = int.Parse(match.Groups[2].Value);
                    }
                    catch
                    {
                        messierCatalogNumber = -1;
                    }
                }

                // Same parsing for NGC numbers, with the same -1 fallback on overflow.
                match = Regex.Match(searchValue, @"^n(gc)?\s*(\d+)$", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    try
                    {
                        ngcCatalogNumber = int.Parse(match.Groups[2].Value);
                    }
                    catch
                    {
                        ngcCatalogNumber = -1;
                    }
                }

                foreach (var item in _searchableItems)
                {
                    var shouldInclude = false;

                    // Stars and planets get coordinates only when included; excluded items skip
                    // the visibility step, so these zero defaults are never used for them.
                    var ra2000 = Angle.Zero;
                    var dec2000 = Angle.Zero;
                    if (item.Tag is DorrovanCsvObject)
                    {
                        var ngcObject = (DorrovanCsvObject)item.Tag;
                        ra2000 = Angle.FromHours(ngcObject.RaHours);
                        dec2000 = Angle.FromDegs(ngcObject.DecDegs);

                        // Determine whether this object type matches our filters
                        if (ngcObject.ObjectType == "Galaxy")
                        {
                            shouldInclude = checkBoxObjTypeGalaxy.Checked;
                        }
                        else if (ngcObject.ObjectType == "Emission Nebula" || 
                            ngcObject.ObjectType == "Planetary Nebula" || 
                            ngcObject.ObjectType == "Nebula")
                        {
                            shouldInclude = checkBoxObjTypeNebula.Checked;
                        }
                        else if (ngcObject.ObjectType == "Globular cluster")
                        {
                            shouldInclude = checkBoxObjTypeGlobularCluster.Checked;
                        }
                        else if (ngcObject.ObjectType == "Open Cluster")
                        {
                            shouldInclude = checkBoxObjTypeOpenCluster.Checked;
                        }
                        else
                        {
                            shouldInclude = checkBoxObjTypeOther.Checked;
                        }

                        // Check search text
                        if (shouldInclude && searchValue != "")
                        {
                            // Common names match as a case-insensitive substring. Catalog numbers
                            // match by prefix: "ngc22" matches NGC224 and NGC2237, because both
                            // number strings start with "22".
                            var matchesCommonName = ngcObject.CommonName.IndexOf(searchValue, StringComparison.InvariantCultureIgnoreCase) >= 0;
                            var matchesNgcNumber = ngcObject.HasNgcNumber && (matchAllNgcObjects || (ngcCatalogNumber != -1 && ngcObject.NgcNumber.ToString().StartsWith(ngcCatalogNumber.ToString())));
                            var matchesMessierNumber = ngcObject.HasMessierNumber && (matchAllMessierObjects || (messierCatalogNumber != -1 && ngcObject.MessierNumber.ToString().StartsWith(messierCatalogNumber.ToString())));

                            var matchesSearch = matchesCommonName || matchesNgcNumber || matchesMessierNumber;

                            if (!matchesSearch)
                            {
                                shouldInclude = false;
                            }
                        }
                    }
                    else if (item.Tag is CatalogStar)
                    {
                        var star = (CatalogStar)item.Tag;
                        shouldInclude = checkBoxObjTypeStars.Checked;

                        // Check search text
                        if (shouldInclude && searchValue != "")
                        {
                            // Star names match as a case-insensitive substring, so "hr" finds
                            // every HR-designated star.
                            shouldInclude = star.Name.IndexOf(searchValue, StringComparison.InvariantCultureIgnoreCase) >= 0;
                        }

                        if (shouldInclude)
                        {
                            ra2000 = star.Ra2000;
                            dec2000 = star.Dec2000;
                        }
                    }
                    else if (item.Tag is PlanetNames)
                    {
                        var planetName = (PlanetNames)item.Tag;
                        shouldInclude = checkBoxObjTypeSolarSystem.Checked;

                        // Check search text
                        if (shouldInclude && searchValue != "")
                        {
                            // Matches against the enum name, so the search text must be part of
                            // that name.
                            shouldInclude = planetName.ToString().ToLower().IndexOf(searchValue, StringComparison.InvariantCultureIgnoreCase) >= 0;
                        }

                        if (shouldInclude)
                        {
                            // Uses the cached `_planets` positions, not a fresh calculation.
                            var planetPosition = _planets.All.Get(planetName);
                            ra2000 = Angle.FromRads(planetPosition.RA);
                            dec2000 = Angle.FromRads(planetPosition.Dec);
                        }
                    }

                    if (shouldInclude)
                    {
                        var raDec = new RaDec(ra2000, dec2000);

                        var altAz = RaDecToAltAz(raDec);
                        // The comparison is strict: with the spinner at 20, an object at exactly
                        // 20 degrees is excluded. The spinner allows -90 to 90.
                        var aboveAltitudeThreshold = altAz.Alt.Degs > (double)numericFilterAboveAltitude.Value;
                        // An azimuth below 180 degrees counts as east, so 90 is east while 180 and
                        // 270 are west.
                        var eastOfMeridian = altAz.Az.Degs < 180;

                        var eastVisibility = eastOfMeridian && radioButtonVisibilityEastOfMeridian.Checked;
                        var westVisibility = !eastOfMeridian && radioButtonVisibilityWestOfMeridian.Checked;

                        var meridianVisibility = radioButtonVisibilityEitherSide.Checked || eastVisibility || westVisibility;

                        // Counted before the visibility split, so the header/no-results choice
                        // below can tell "nothing matched" apart from "everything was hidden".
                        matchesBeforeVisibilityFiltering++;

                        if (aboveAltitudeThreshold && meridianVisibility)
                        {
                            item.ForeColor = System.Drawing.Color.White;
                            listViewLocalCatalogResults.Items.Add(item);
                        }
                        else
                        {
                            item.ForeColor = System.Drawing.Color.LightGray;
                            filteredItems.Add(item);
                        }
                    }
                }

                // The header shows the full excluded count, but only the first 100 excluded rows
                // are added; with 250 excluded, the header reads 250 and 100 gray rows follow.
                if (filteredItems.Count > 0)
                {
                    var matchNoun = StringUtil.Pluralize(filteredItems.Count, "match", "matches");
                    _resultsExcludedItem.Text = $"{filteredItems.Count} {matchNoun} excluded by visibility filters (showing first 100):";
                
                    listViewLocalCatalogResults.Items.Add(_resultsExcludedItem);

                    var count = 0;
                    foreach (var filteredItem in filteredItems)
                    {
                        listViewLocalCatalogResults.Items.Add(filteredItem);
                        count++;
                        if (count >= 100)
                        {
                            break;
                        }
                    }
                }
                else if (matchesBeforeVisibilityFiltering == 0)
                {
                    // Shown only when nothing passed the type and text filters. If every match was
                    // hidden by visibility, the header appears instead.
                    listViewLocalCatalogResults.Items.Add(_noResultsFoundItem);
                }

            }
            finally
            {
                listViewLocalCatalogResults.EndUpdate();
            }
        }

        private void OnRaDec2000Selected(double ra2000Rads, double dec2000Rads)
        {
            if (this.RaDec2000Selected != null)
            {
                this.RaDec2000Selected(ra2000Rads, dec2000Rads);
            }
        }

        /// <summary>
        /// Parses the text boxes rather than the list selection, so hand-typed coordinates can be
        /// used. A bad RA stops before the declination is checked, and the alt/az boxes are not
        /// updated.
        /// </summary>
        private void buttonGotoRaDec_Click(object sender, EventArgs e)
        {
            double raRads;
            double decRads;

            try
            {
                raRads = Angle.FromHms(textBoxRa.Text).Rads;
            }
            catch (Exception ex)
            {
                ThemedMessageBox.Show("Invalid right ascension: " + ex.Message, "Invalid input",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                decRads = Angle.FromDms(textBoxDec.Text).Rads;
            }
            catch (Exception ex)
            {
                ThemedMessageBox.Show("Invalid declination: " + ex.Message, "Invalid input",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OnRaDec2000Selected(raRads, decRads);

            if (this.GotoRaDec != null)
            {
                this.GotoRaDec(raRads, decRads);
            }
        }

        /// <summary>
        /// RA and Dec are parsed in one try block, so a single message covers a failure in either.
        /// </summary>
        private void buttonAddToModel_Click(object sender, EventArgs e)
        {
            double raRads;
            double decRads;

            try
            {
                raRads = Angle.FromHms(textBoxRa.Text).Rads;
                decRads = Angle.FromDms(textBoxDec.Text).Rads;
            }
            catch (Exception ex)
            {
                ThemedMessageBox.Show("Invalid RA/Dec: " + ex.Message, "Invalid input",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (this.ModelRaDec != null)
            {
                this.ModelRaDec(raRads, decRads);
            }
        }

        private void listViewResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected item is used.
            if (listViewLocalCatalogResults.SelectedItems.Count > 0)
            {
                var item = listViewLocalCatalogResults.SelectedItems[0];
                
                // The excluded-matches header needs no check here: it has no Tag, so none of the
                // branches below match it.
                if (item == _noResultsFoundItem)
                {
                    return;
                }

                if (item.Tag is DorrovanCsvObject)
                {
                    var ngcObject = (DorrovanCsvObject)item.Tag;
                    // NGC RA is stored in hours and converted to radians here.
                    SetTargetRaDec(MathUtil.HoursToRads(ngcObject.RaHours), MathUtil.DegsToRads(ngcObject.DecDegs));
                }
                else if (item.Tag is CatalogStar)
                {
                    var star = (CatalogStar)item.Tag;
                    SetTargetRaDec(star.Ra2000.Rads, star.Dec2000.Rads);
                }
                else if (item.Tag is PlanetNames)
                {
                    var planetName = (PlanetNames)item.Tag;

                    // Builds a fresh Planets and computes only this planet at the current Julian
                    // day, so the chosen target is current rather than taken from the cached
                    // `_planets`.
                    var planets = new Planets(
                        MathUtil.DegsToRads(SELMENEX.Settings.LatitudeDegsNorth),
                        MathUtil.DegsToRads(SELMENEX.Settings.LongitudeDegsEast),
                        0,
                        "EMBEDDED_RESOURCE");
                    
                    planets.CalculatePlanetPosition((int)planetName, AstroTime.JulianDay());
                    var planetPosition = planets.All.Get(planetName);
                    SetTargetRaDec(planetPosition.RA, planetPosition.Dec);
                }
            }
        }

        /// <summary>
        /// The designer starts this timer at 10 ms, so the first tick comes soon after creation;
        /// the interval is then raised to 10 seconds. The list is not refiltered here, so planet
        /// rows change only on the next filter pass.
        /// </summary>
        private void timerRefreshPlanets_Tick(object sender, EventArgs e)
        {
            RefreshPlanets();

            // Now that we've refreshed once, refresh every 10 seconds
            this.timerRefreshPlanets.Interval = 10 * 1000;
        }

        private void anyFilterControl_ApplyFilters(object sender, EventArgs e)
        {
            // Switching radio buttons fires CheckedChanged on both the old and the new button;
            // ignoring the unchecked one makes the filter run once.
            var radioButton = sender as RadioButton;
            if (radioButton != null && !radioButton.Checked)
            {
                return;
            }

            FilterSearchableObjects();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Stops the mount whatever target is selected; timerRefresh_Tick enables this button
            // only while connected.
            SELMENEX.Mount.Stop();
        }

        private void FindTargetForm_VisibleChanged(object sender, EventArgs e)
        {
            // Refiltering on show brings altitudes up to date, and the search box gets focus for
            // typing.
            if (this.Visible)
            {
                FilterSearchableObjects();
                textBoxCatalogSearch.Select();
            }
        }

        private void linkLabelObjTypeAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllObjectTypeCheckboxes(true);
        }

        private void linkLabelObjTypeNone_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllObjectTypeCheckboxes(false);
        }

        /// <summary>
        /// The flag stops each Checked change from refiltering. The finally block clears it and
        /// filters once, even if a setter throws.
        /// </summary>
        private void SetAllObjectTypeCheckboxes(bool isChecked)
        {
            this._pauseFilterUpdates = true;

            try
            {
                // Access the checkboxes via their parent instead of by name to simplify the code
                foreach (var control in checkBoxObjTypeStars.Parent.Controls)
                {
                    if (control is CheckBox)
                    {
                        (control as CheckBox).Checked = isChecked;
                    }
                }
            }
            finally
            {
                this._pauseFilterUpdates = false;
                FilterSearchableObjects();
            }
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // Runs at the timer's default interval. The three mount buttons are enabled only while
            // the connection status is Connected; buttonAddToModel is toggled too, though the
            // designer hides it.
            var mountConnected = SELMENEX.Connection.Status == ConnectionStatus.Connected;

            buttonGotoRaDec.Enabled = mountConnected;
            buttonStop.Enabled = mountConnected;
            buttonAddToModel.Enabled = mountConnected;
        }

        private void listViewLocalCatalogResults_ClientSizeChanged(object sender, EventArgs e)
        {
            // Keeps the single column filling the list as it resizes.
            SetColumnToFullWidth();
        }
    }
}

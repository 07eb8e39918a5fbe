/*
 * Builds a dialog for editing statistics filters: known users, applications and zones fill the
 * combo boxes, and the current filter choices fill the list boxes. The constructor loads the combo
 * data from the base client, translates the captions, then copies the incoming filters into the
 * lists. Add buttons move a combo selection into its list unless an equal entry is already there,
 * and Remove buttons drop every selected list entry. Save rebuilds Filters from the lists and
 * radio buttons, sets fltsSaved and closes; Cancel closes and leaves both as they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using NLBaseCliLib;
using MSXML2;
using System.Xml;

namespace NLStatsIo
{
    public partial class NLStatsFiltersDialog : Form
    {
        /// <summary>
        /// Holds the filters passed in and, after Save, a new StatsFilters object built from the
        /// dialog.
        /// </summary>
        public StatsFilters Filters;
        /// <summary>
        /// Set to true only by Save, so the caller can tell whether Filters holds new values.
        /// </summary>
        public bool fltsSaved;
        /// <summary>
        /// May be null, as with the parameterless constructor; GetLangString then falls back to its
        /// default texts.
        /// </summary>
        NLClientAppLib.NLClient _client;
        #region Constructors
        /// <summary>
        /// Leaves the combo boxes empty, _client and Filters null, and the designer captions
        /// unchanged.
        /// </summary>
        public NLStatsFiltersDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: _client must be set before SetAllLangStrings reads it, and Filters
        /// must be assigned before LoadFilters reads it.
        /// </summary>
        public NLStatsFiltersDialog(NLBaseClient bc, StatsFilters oldFilters, NLClientAppLib.NLClient client)
        {
            InitializeComponent();
            _client = client;
            GetClientData(bc);
            SetAllLangStrings();

            Filters = oldFilters;
            LoadFilters();
        }
        #endregion

        #region Initialization
        private string GetLangString(string id, string defVal)
        {
            string str = "";
            if (_client == null)
                str = defVal;
            else
                str = _client.GetLangString(id);
            // A null string, whether a missing translation or a null default, becomes the literal
            // text "null" rather than a null caption.
            return (str == null ? "null" : str);
        }

        private void GetClientData(NLBaseClient baseClient)
        {
            //get all local users and groups
            string usersAndGroups = baseClient.LocalUsersAndGroups;
            XmlDocument usersDoc = new XmlDocument();
            // Each user element must have name and sid children, since InnerText is read from
            // SelectSingleNode's result without a check.
            usersDoc.LoadXml(usersAndGroups);
            XmlNodeList nodeList = usersDoc.GetElementsByTagName("user");

            foreach (XmlNode n in nodeList)
            {
                string name = n.SelectSingleNode("name").InnerText;
                string sid = n.SelectSingleNode("sid").InnerText;

                // The combo holds StatsUserGroup objects, but buttonAddUser copies only their
                // ToString text into the list.
                comboBoxUsers.Items.Add(new StatsUserGroup(name, sid));
            }

            // The settings document is queried through MSXML XPath, unlike the System.Xml document
            // above.
            IXMLDOMDocument2 nlSettings = (IXMLDOMDocument2)baseClient.SettingsXmlDocument;
            {
                // Apps - get full path of all known applications
                IXMLDOMNodeList pathList = nlSettings.selectNodes("nl/app-list/app/path");
                for (int i = 0; i < pathList.length; i++)
                {
                    comboBoxApps.Items.Add(new PathFitter(pathList.get_item(i).text, 55));
                }

                // Zones - load defined zones
                IXMLDOMNodeList zoneList = nlSettings.selectNodes("nl/zone-list/zone");
                for (int i = 0; i < zoneList.length; i++)
                {
                    StatsZone zone = new StatsZone(zoneList.get_item(i).attributes.getNamedItem("id").text);
                    IXMLDOMNodeList zoneRangeList = zoneList.get_item(i).selectNodes("ip-range");

                    for (int j = 0; j < zoneRangeList.length; j++)
                    {
                        StatsIpPair range = new StatsIpPair();
                        // A range given as addr plus mask is converted from network and mask; one
                        // given as start plus end becomes a pair directly. A range with neither is
                        // still added as an empty StatsIpPair.
                        if (zoneRangeList.get_item(j).attributes.getNamedItem("addr") != null)
                            range.FromNetworkMask(zoneRangeList.get_item(j).attributes.getNamedItem("addr").text,
                                zoneRangeList.get_item(j).attributes.getNamedItem("mask").text);
                        else if (zoneRangeList.get_item(j).attributes.getNamedItem("start") != null)
                            range = new StatsIpPair(zoneRangeList.get_item(j).attributes.getNamedItem("start").text,
                                zoneRangeList.get_item(j).attributes.getNamedItem("end").text);
                        zone.AddIpRange(range);
                    }
                    comboBoxZones.Items.Add(zone);
                }
            }
        }

        private void LoadFilters()
        {
            // With no filters, the lists stay empty and the designer's default radio choice,
            // normal plus overhead, remains.
            if (Filters == null) return;

            if (Filters.Apps != null)
                for (int i = 0; i < Filters.Apps.Length; i++)
                    listBoxApps.Items.Add(new PathFitter(Filters.Apps[i].Path, 50));

            if (Filters.Users != null)
                for (int i = 0; i < Filters.Users.Length; i++)
                    listBoxUsers.Items.Add(Filters.Users[i]);

            if (Filters.Zones != null)
                for (int i = 0; i < Filters.Zones.Count; i++)
                    listBoxZones.Items.Add(Filters.Zones[i]);

            if (Filters.IpRanges != null)
                for (int i = 0; i < Filters.IpRanges.Count; i++)
                    listBoxIps.Items.Add(Filters.IpRanges[i]);

            // Any other DataType value leaves the designer's default radio button checked.
            switch (Filters.DataType)
            {
                case StatsDataType.All:
                    radioButtonOHData.Checked = true;
                    break;
                case StatsDataType.Normal:
                    radioButtonData.Checked = true;
                    break;
                case StatsDataType.Overhead:
                    radioButtonOHDataDifference.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Builds a new StatsFilters instead of changing the one passed in, so the caller's old
        /// object is untouched.
        /// </summary>
        private void GetFilters()
        {
            Filters = new StatsFilters();
            if (radioButtonOHData.Checked)
                Filters.DataType = StatsDataType.All;
            else if (radioButtonData.Checked)
                Filters.DataType = StatsDataType.Normal;
            else if (radioButtonOHDataDifference.Checked)
                Filters.DataType = StatsDataType.Overhead;

            // The users list holds strings, so each entry's ToString is the stored value.
            string[] users = new string[listBoxUsers.Items.Count];
            for (int i = 0; i < listBoxUsers.Items.Count; i++)
                users[i] = listBoxUsers.Items[i].ToString();
            Filters.Users = users;

            StatsApp[] apps = new StatsApp[listBoxApps.Items.Count];
            for (int i = 0; i < listBoxApps.Items.Count; i++)
                apps[i] = new StatsApp(((PathFitter)listBoxApps.Items[i]).Path);

            Filters.Apps = apps;

            // IpsCnn and IpRangesRem are always set to empty lists; only IpRanges is filled from
            // the list box.
            Filters.IpsCnn = new List<StatsIpPair>();
            Filters.IpRanges = new List<StatsIpPair>();
            Filters.IpRangesRem = new List<StatsIpPair>();

            for (int i = 0; i < listBoxIps.Items.Count; i++)
                Filters.IpRanges.Add((StatsIpPair)listBoxIps.Items[i]);

            // Zones is assigned only when at least one zone is listed; otherwise it keeps whatever
            // the StatsFilters constructor gave it.
            if (listBoxZones.Items.Count > 0)
            {
                Filters.Zones = new List<StatsZone>();
                for (int i = 0; i < listBoxZones.Items.Count; i++)
                    Filters.Zones.Add((StatsZone)listBoxZones.Items[i]);
            }
        }
        #endregion

        #region Button click events
        private void buttonSave_Click(object sender, EventArgs e)
        {
            GetFilters();
            // Set after GetFilters so the flag and the new Filters are always consistent when the
            // dialog closes.
            fltsSaved = true;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Filters still refers to the object passed in, and fltsSaved is not changed.
            Close();
        }

        private void buttonAddZones_Click(object sender, EventArgs e)
        {
            if (comboBoxZones.SelectedItem != null)
            {
                StatsZone selectedZone = (StatsZone)comboBoxZones.SelectedItem;
                bool exists = false;

                // Zones count as duplicates when their Id matches, even if they are different
                // objects.
                for (int i = 0; i < listBoxZones.Items.Count; i++)
                {
                    StatsZone zone = (StatsZone)listBoxZones.Items[i];
                    if (selectedZone.Id == zone.Id)
                        exists = true;
                }

                if (!exists)
                    listBoxZones.Items.Add(selectedZone);
            }
        }

        private void buttonRemoveZones_Click(object sender, EventArgs e)
        {
            // Removing an item also drops it from SelectedItems, so taking index 0 each time
            // removes every selected entry; the same pattern is used in the other Remove handlers.
            while (listBoxZones.SelectedItems.Count > 0)
                listBoxZones.Items.Remove(listBoxZones.SelectedItems[0]);
        }

        private void buttonRemoveApps_Click(object sender, EventArgs e)
        {
            while (listBoxApps.SelectedItems.Count > 0)
                listBoxApps.Items.Remove(listBoxApps.SelectedItems[0]);
        }

        private void buttonRemoveUsers_Click(object sender, EventArgs e)
        {
            while (listBoxUsers.SelectedItems.Count > 0)
                listBoxUsers.Items.Remove(listBoxUsers.SelectedItems[0]);
        }

        private void buttonRemoveIp_Click(object sender, EventArgs e)
        {
            while (listBoxIps.SelectedItems.Count > 0)
                listBoxIps.Items.Remove(listBoxIps.SelectedItems[0]);
        }

        private void buttonAddUser_Click(object sender, EventArgs e)
        {
            if (comboBoxUsers.SelectedItem != null)
            {
                string user = comboBoxUsers.SelectedItem.ToString();
                bool exists = false;

                // The cast to string holds because this handler only ever adds strings, and
                // LoadFilters adds the entries of a string array.
                foreach (string u in listBoxUsers.Items)
                {
                    if (u == user)
                        exists = true;
                }

                if (!exists)
                    listBoxUsers.Items.Add(user);
            }
        }

        private void buttonRemoveGroups_Click(object sender, EventArgs e)
        {

        }

        private void buttonAddApps_Click(object sender, EventArgs e)
        {
            if (comboBoxApps.SelectedItem != null)
            {
                PathFitter path = (PathFitter)comboBoxApps.SelectedItem;
                bool exists = false;

                // Apps count as duplicates by full path, not by the shortened display text.
                foreach (PathFitter p in listBoxApps.Items)
                {
                    if (p.Path == path.Path)
                        exists = true;
                }

                if (!exists)
                    listBoxApps.Items.Add(comboBoxApps.SelectedItem);
            }
        }
        #endregion

        #region Misc events
        /// <summary>
        /// Replaces the designer captions with translated texts; several buttons share the same
        /// BTN_STATS_ADD and BTN_STATS_REMOVE keys.
        /// </summary>
        private void SetAllLangStrings()
        {
            buttonAddApps.Text = GetLangString("BTN_STATS_ADD", "Add");
            buttonAddUser.Text = GetLangString("BTN_STATS_ADD", "Add");
            buttonAddZones.Text = GetLangString("BTN_STATS_ADD", "Add");
            buttonClear.Text = GetLangString("BTN_STATS_CLEARFILTERS", "Clear");
            buttonAddIps.Text = GetLangString("BTN_STATS_ADD", "Add");
            buttonAddGroups.Text = GetLangString("BTN_STATS_ADD", "Add");

            buttonRemoveApps.Text = GetLangString("BTN_STATS_REMOVE", "Remove");
            buttonRemoveGroups.Text = GetLangString("BTN_STATS_REMOVE", "Remove");
            buttonRemoveIp.Text = GetLangString("BTN_STATS_REMOVE", "Remove");
            buttonRemoveUsers.Text = GetLangString("BTN_STATS_REMOVE", "Remove");
            buttonRemoveZones.Text = GetLangString("BTN_STATS_REMOVE", "Remove");

            buttonSave.Text = GetLangString("BTN_STATS_SAVE", "Save");
            buttonCancel.Text = GetLangString("BTN_STATS_CANCEL", "Cancel");

            labelLocalIp.Text = GetLangString("LBL_STATS_LOCALIP", "Local Ip");
            labelRemoteIp.Text = GetLangString("LBL_STATS_REMOTEIP", "Remote Ip");

            this.tabPageApps.Text = GetLangString("LBL_STATS_APPS", "Applications");
            this.tabPageIPs.Text = GetLangString("LBL_STATS_IP_RANGES", "Ip Ranges");
            this.tabPageUsers.Text = GetLangString("LBL_STATS_USERS_GROUPS", "Users & Groups");
            this.tabPageZones.Text = GetLangString("LBL_STATS_ZONES", "Zones");
            this.tabPageOther.Text = GetLangString("LBL_STATS_OTHER", "Other");

            radioButtonData.Text = GetLangString("LBL_STATS_DATA_TYPE_NORMAL", "Normal");
            radioButtonOHData.Text = GetLangString("LBL_STATS_DATA_TYPE_ALL", "Normal + Overhead");
            radioButtonOHDataDifference.Text = GetLangString("LBL_STATS_DATA_TYPE_OVERHEAD", "Overhead");
            groupBoxDataType.Text = GetLangString("LBL_STATS_DATA_TYPE", "Data type");
            groupBoxGroups.Text = GetLangString("LBL_STATS_GROUPS", "Groups");
            this.groupBoxUsers.Text = GetLangString("LBL_STATS_USERS", "Users");
            this.Text = GetLangString("LBL_STATS_FILTERS", "Filters");
        }

        /// <summary>
        /// Empties only the filter lists; the combo choices and radio buttons are not changed.
        /// </summary>
        private void ClearFilterData()
        {
            listBoxApps.Items.Clear();
            listBoxGroups.Items.Clear();
            listBoxIps.Items.Clear();
            listBoxUsers.Items.Clear();
            listBoxZones.Items.Clear();
        }

        /// <summary>
        /// Empties the combo boxes as well as, through ClearFilterData, every filter list.
        /// </summary>
        private void ClearClientData()
        {
            comboBoxUsers.Items.Clear();
            comboBoxApps.Items.Clear();
            comboBoxZones.Items.Clear();
            ClearFilterData();
        }

        #endregion

        private void buttonAddIps_Click(object sender, EventArgs e)
        {
            // At least one side must be filled in; a pair with one empty address is still
            // accepted.
            if ((textBoxLocalIp.TextLength == 0) && (textBoxRemoteIp.TextLength == 0)) return;
            StatsIpPair pair = new StatsIpPair(textBoxLocalIp.Text, textBoxRemoteIp.Text);
            // Duplicate detection depends on StatsIpPair's Equals, which Items.Contains uses.
            if (!listBoxIps.Items.Contains(pair))
                listBoxIps.Items.Add(pair);
        }

        /// <summary>
        /// Resets only the dialog's controls; Filters itself changes only if the user then presses
        /// Save.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            listBoxApps.Items.Clear();
            listBoxGroups.Items.Clear();
            listBoxIps.Items.Clear();
            listBoxUsers.Items.Clear();
            listBoxZones.Items.Clear();
            // Goes back to the same data type the designer checks by default.
            radioButtonOHData.Checked = true;
        }

    }
}

/*
 * Wraps changes to Office ribbon controls (selecting, adding, inserting, removing and clearing
 * items, resuming menu layout, setting tags and labels) in a shared retry loop that makes up to
 * ten attempts, sleeping between them for RibbonTimeout plus a growing extra delay, and logging
 * each failure through Logger as a critical error instead of throwing. The public SetTag and
 * SetLabelText pass through the retry loop to private helpers that test the runtime type of the
 * control and set the matching property. The same partial class also compares ServerVersion with a
 * required minimum, decides from a data room's integration settings and the user's permissions
 * whether a preview is skipped, and appends a site to the user's site list saved in the registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Office.Tools.Ribbon;
using SydeNia.GalteniaCTXDataService;
using Microsoft.Office.Core;
using Office = Microsoft.Office.Core;
using System.DirectoryServices;

namespace SydeNia
{
    public partial class OfficeGlobals
    {

        /// <summary>
        /// Selects rddT in the drop-down, retrying on failure. The loop below is the schedule every
        /// retrying method in this class uses.
        /// </summary>
        public void SetRibbonDropDownItem(RibbonDropDown rdd, RibbonDropDownItem rddT)
        {
            string localError = "";
            // Up to ten attempts, numbered 0 to 9; the method returns on the first attempt that
            // does not throw.
            for (int i = 0; i < 10; i++)
            {
                // Attempt 0 runs at once; attempts 1 and 2 each wait RibbonTimeout milliseconds
                // first.
                if (i >= 1 && i <= 2) { Thread.Sleep(RibbonTimeout); }
                // Attempts 3 to 7 add to RibbonTimeout a value that Random.Next(1, 10) draws from
                // 1 to 9 milliseconds.
                if (i >= 3 && i <= 7) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10)); }
                // Attempts 8 and 9 double that extra value. If all ten attempts fail and the draw
                // is r, the total wait is 2T + 5(T + r) + 2(T + 2r) = 9T + 9r milliseconds, where
                // T is RibbonTimeout.
                if (i >= 8 && i <= 9) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2); }
                try
                {
                    rdd.SelectedItem = rddT;
                }
                catch (Exception ex)
                {
                    // Only the stack trace of the failed attempt goes into the log text; the
                    // exception itself is caught and not rethrown.
                    localError = ex.StackTrace.ToString();
                    Logger("SetRibbonDropDownItems : " + localError, "", "OfficeGlobals.SetRibbonDropDownItem", false, false, false, ErrorType.CriticalError);
                    // Moves on to the next attempt; after the tenth failure the loop ends and the
                    // method returns normally, so the caller cannot tell that the selection was
                    // never made.
                    continue;
                }
                // Reached only when the assignment above did not throw.
                return;
            }
        }

        /// <summary>
        /// Removes every item from the drop-down with the same ten-attempt schedule as
        /// SetRibbonDropDownItem; a lasting failure is logged up to ten times and then ignored.
        /// </summary>
        public void ClearRibbonDropDownItems(RibbonDropDown rdd)
        {
            string localError = "";
            for (int i = 0; i < 10; i++)
            {
                if (i >= 1 && i <= 2) { Thread.Sleep(RibbonTimeout); }
                if (i >= 3 && i <= 7) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10)); }
                if (i >= 8 && i <= 9) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2); }
                try
                {
                    rdd.Items.Clear();
                }
                catch (Exception ex)
                {
                    localError = ex.StackTrace.ToString();
                    Logger("ClearRibbonDropDownItems : " + localError, "", "OfficeGlobals.CleanRibbonDropDownItems", false, false, false, ErrorType.CriticalError);
                    continue;
                }
                return;
            }
        }

        /// <summary>
        /// Empties the gallery's item collection with the shared retry schedule.
        /// </summary>
        public void ClearRibbonGalleryItems(RibbonGallery rdd)
        {
            string localError = "";
            for (int i = 0; i < 10; i++)
            {
                if (i >= 1 && i <= 2) { Thread.Sleep(RibbonTimeout); }
                if (i >= 3 && i <= 7) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10)); }
                if (i >= 8 && i <= 9) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2); }
                try
                {
                    rdd.Items.Clear();
                }
                catch (Exception ex)
                {
                    localError = ex.StackTrace.ToString();
                    Logger("ClearRibbonGalleryItems : " + localError, "", "OfficeGlobals.CleanRibbonGalleryItems", false, false, false, ErrorType.CriticalError);
                    continue;
                }
                return;
            }
        }

        /// <summary>
        /// Empties the menu's item collection with the shared retry schedule; submenus and buttons
        /// are removed together since both live in Items.
        /// </summary>
        public void ClearRibbonMenuItems(RibbonMenu rdd)
        {
            string localError = "";
            for (int i = 0; i < 10; i++)
            {
                if (i >= 1 && i <= 2) { Thread.Sleep(RibbonTimeout); }
                if (i >= 3 && i <= 7) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10)); }
                if (i >= 8 && i <= 9) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2); }
                try
                {
                    rdd.Items.Clear();
                }
                catch (Exception ex)
                {
                    localError = ex.StackTrace.ToString();
                    Logger("ClearRibbonMenuItems : " + localError, "", "OfficeGlobals.CleanRibbonMenuItems", false, false, false, ErrorType.CriticalError);
                    continue;
                }
                return;
            }
        }

        /// <summary>
        /// Resumes and then performs layout on the menu with the shared retry schedule.
        /// </summary>
        public void SetMenuResume(RibbonMenu rdd)
        {
            string localError = "";
            for (int i = 0; i < 10; i++)
            {
                if (i >= 1 && i <= 2) { Thread.Sleep(RibbonTimeout); }
                if (i >= 3 && i <= 7) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10)); }
                if (i >= 8 && i <= 9) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2); }
                try
                {
                    // Both calls sit in one try block, so if PerformLayout throws, the next
                    // attempt calls ResumeLayout again before retrying PerformLayout.
                    rdd.ResumeLayout();
                    rdd.PerformLayout();
                }
                catch (Exception ex)
                {
                    localError = ex.StackTrace.ToString();
                    Logger("ClearRibbonMenuItems : " + localError, "", "OfficeGlobals.SetMenuResume", false, false, false, ErrorType.CriticalError);
                    continue;
                }
                return;
            }
        }

        /// <summary>
        /// Appends rddT to the end of the drop-down's items with the shared retry schedule; unlike
        /// the clear methods, the log call also passes the stack trace as its second argument.
        /// </summary>
        public void AddRibbonDropDownItem(RibbonDropDown rdd, RibbonDropDownItem rddT)
        {
            string localError = "";
            for (int i = 0; i < 10; i++)
            {
                if (i >= 1 && i <= 2) { Thread.Sleep(RibbonTimeout); }
                if (i >= 3 && i <= 7) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10)); }
                if (i >= 8 && i <= 9) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2); }
                try
                {
                    rdd.Items.Add(rddT);
                }
                catch (Exception ex)
                {
                    localError = ex.StackTrace.ToString();
                    Logger("AddRibbonDropDownItem : " + localError, ex.StackTrace, "OfficeGlobals.AddRibbonDropDownItem", false, false, false, ErrorType.CriticalError);
                    continue;
                }
                return;
            }
        }
        /// <summary>
        /// Appends a drop-down item to a gallery's items with the shared retry schedule.
        /// </summary>
        public void AddRibbonGalleryItem(RibbonGallery rdd, RibbonDropDownItem rddT)
        {
            string localError = "";
            for (int i = 0; i < 10; i++)
            {
                if (i >= 1 && i <= 2) { Thread.Sleep(RibbonTimeout); }
                if (i >= 3 && i <= 7) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10)); }
                if (i >= 8 && i <= 9) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2); }
                try
                {
                    rdd.Items.Add(rddT);
                }
                catch (Exception ex)
                {
                    localError = ex.StackTrace.ToString();
                    Logger("AddRibbonGalleryItem: " + localError, ex.StackTrace, "OfficeGlobals.AddRibbonGalleryItem", false, false, false, ErrorType.CriticalError);
                    continue;
                }
                return;
            }
        }


        /// <summary>
        /// Appends a button to the end of the menu with the shared retry schedule.
        /// </summary>
        public void AddRibbonMenuItem(RibbonMenu rdd, RibbonButton rddT)
        {
            string localError = "";
            for (int i = 0; i < 10; i++)
            {
                if (i >= 1 && i <= 2) { Thread.Sleep(RibbonTimeout); }
                if (i >= 3 && i <= 7) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10)); }
                if (i >= 8 && i <= 9) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2); }
                try
                {
                    rdd.Items.Add(rddT);
                }
                catch (Exception ex)
                {
                    localError = ex.StackTrace.ToString();
                    Logger("AddRibbonMenuItem : " + localError, ex.StackTrace, "OfficeGlobals.AddRibbonMenuItem", false, false, false, ErrorType.CriticalError);
                    continue;
                }
                return;
            }
        }

        /// <summary>
        /// Overload that appends a nested menu rather than a button, with the same retry schedule.
        /// </summary>
        public void AddRibbonMenuItem(RibbonMenu rdd, RibbonMenu rddT)
        {
            string localError = "";
            for (int i = 0; i < 10; i++)
            {
                if (i >= 1 && i <= 2) { Thread.Sleep(RibbonTimeout); }
                if (i >= 3 && i <= 7) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10)); }
                if (i >= 8 && i <= 9) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2); }
                try
                {
                    rdd.Items.Add(rddT);
                }
                catch (Exception ex)
                {
                    localError = ex.StackTrace.ToString();
                    Logger("AddRibbonMenuItem : " + localError, ex.StackTrace, "OfficeGlobals.AddRibbonMenuItem", false, false, false, ErrorType.CriticalError);
                    continue;
                }
                return;
            }
        }

        /// <summary>
        /// Puts the submenu at position 0, so every existing item moves down by one; a menu holding
        /// A and B becomes rddT, A, B.
        /// </summary>
        public void AddRibbonMenuItemFirst(RibbonMenu rdd, RibbonMenu rddT)
        {
            string localError = "";
            for (int i = 0; i < 10; i++)
            {
                if (i >= 1 && i <= 2) { Thread.Sleep(RibbonTimeout); }
                if (i >= 3 && i <= 7) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10)); }
                if (i >= 8 && i <= 9) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2); }
                try
                {
                    rdd.Items.Insert(0, rddT);
                }
                catch (Exception ex)
                {
                    localError = ex.StackTrace.ToString();
                    Logger("AddRibbonMenuItemFirst : " + localError, ex.StackTrace, "OfficeGlobals.AddRibbonMenuItem", false, false, false, ErrorType.CriticalError);
                    continue;
                }
                return;
            }
        }


        /// <summary>
        /// Removes the item at index with the shared retry schedule. An index outside the
        /// collection throws on every attempt, so the call waits through all ten attempts, logs ten
        /// times and removes nothing.
        /// </summary>
        public void RemoveRibbonMenuItem(RibbonMenu rdd, int index)
        {
            string localError = "";
            for (int i = 0; i < 10; i++)
            {
                if (i >= 1 && i <= 2) { Thread.Sleep(RibbonTimeout); }
                if (i >= 3 && i <= 7) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10)); }
                if (i >= 8 && i <= 9) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2); }
                try
                {
                    rdd.Items.RemoveAt(index);
                }
                catch (Exception ex)
                {
                    localError = ex.StackTrace.ToString();
                    Logger("RemoveRibbonMenuItem : " + localError, ex.StackTrace, "OfficeGlobals.RemoveRibbonMenuItem", false, false, false, ErrorType.CriticalError);
                    continue;
                }
                return;
            }
        }
                
        /// <summary>
        /// Sets Label by testing the runtime type against six ribbon control types in turn; an
        /// object of any other type, or null, matches none and is left unchanged without error.
        /// </summary>
        private void SetLabelTextConv(object rdd, string labelText)
        {
            if (rdd is RibbonDropDown)
            {
                (rdd as RibbonDropDown).Label = labelText;
            }
            else if (rdd is RibbonTab)
            {
                (rdd as RibbonTab).Label = labelText;
            }
            else if (rdd is RibbonMenu)
            {
                (rdd as RibbonMenu).Label = labelText;
            }
            else if (rdd is RibbonGroup)
            {
                (rdd as RibbonGroup).Label = labelText;
            }
            else if (rdd is RibbonGallery)
            {
                (rdd as RibbonGallery).Label = labelText;
            }
            else if (rdd is RibbonButton)
            {
                (rdd as RibbonButton).Label = labelText;
            }
        }

        /// <summary>
        /// Same type dispatch as SetLabelTextConv but for Tag, which takes any object; unmatched
        /// types are ignored.
        /// </summary>
        private void SetTagConv(object rdd, object tagVal)
        {
            if (rdd is RibbonDropDown)
            {
                (rdd as RibbonDropDown).Tag = tagVal;
            }
            else if (rdd is RibbonTab)
            {
                (rdd as RibbonTab).Tag = tagVal;
            }
            else if (rdd is RibbonMenu)
            {
                (rdd as RibbonMenu).Tag = tagVal;
            }
            else if (rdd is RibbonGroup)
            {
                (rdd as RibbonGroup).Tag = tagVal;
            }
            else if (rdd is RibbonGallery)
            {
                (rdd as RibbonGallery).Tag = tagVal;
            }
            else if (rdd is RibbonButton)
            {
                (rdd as RibbonButton).Tag = tagVal;
            }
        }

        /// <summary>
        /// Sets SuperTip for drop-downs, menus, galleries and buttons; tabs and groups are not in
        /// this list, so they are passed over like any other unmatched type.
        /// </summary>
        private void SetItemTip(object rdd, dynamic tagVal)
        {
            if (rdd is RibbonDropDown)
            {
                (rdd as RibbonDropDown).SuperTip = tagVal;
            }
            else if (rdd is RibbonMenu)
            {
                (rdd as RibbonMenu).SuperTip = tagVal;
            }
            else if (rdd is RibbonGallery)
            {
                (rdd as RibbonGallery).SuperTip = tagVal;
            }
            else if (rdd is RibbonButton)
            {
                (rdd as RibbonButton).SuperTip = tagVal;
            }
        }

        /// <summary>
        /// Sets Visible only when it differs from the wanted value, so an unchanged control gets no
        /// property write.
        /// </summary>
        private void SetVisibleConv(dynamic rdd, bool visible)
        {
            // This test stands alone; the chain that decides the other types starts at the
            // RibbonTab test below.
            if (rdd is RibbonDropDown)
            {
                if ((rdd as RibbonDropDown).Visible != visible)
                    (rdd as RibbonDropDown).Visible = visible;
            }
            if (rdd is RibbonTab)
            {
                if ((rdd as RibbonTab).Visible != visible)
                    (rdd as RibbonTab).Visible = visible;
            }
            else if (rdd is RibbonMenu)
            {
                if ((rdd as RibbonMenu).Visible != visible)
                    (rdd as RibbonMenu).Visible = visible;
            }
            else if (rdd is RibbonGroup)
            {
                if ((rdd as RibbonGroup).Visible != visible)
                    (rdd as RibbonGroup).Visible = visible;
            }
            else if (rdd is RibbonGallery)
            {
                if ((rdd as RibbonGallery).Visible != visible)
                    (rdd as RibbonGallery).Visible = visible;
            }
            else if (rdd is RibbonButton)
            {
                if ((rdd as RibbonButton).Visible != visible)
                    (rdd as RibbonButton).Visible = visible;
            }
            else if (rdd is RibbonSplitButton)
            {
                if ((rdd as RibbonSplitButton).Visible != visible)
                    (rdd as RibbonSplitButton).Visible = visible;
            }
            else
            {
                // Any object not matched above is reached through dynamic binding; if it has no
                // Visible member the runtime binder throws, and there is no catch here.
                if (rdd.Visible != visible)
                {
                    rdd.Visible = visible;
                }
            }
        }

        /// <summary>
        /// Retrying wrapper around SetTagConv; an exception raised while setting the tag is retried
        /// on the shared schedule and then logged.
        /// </summary>
        public void SetTag(object rdd, dynamic tagVal)
        {
            string localError = "";
            for (int i = 0; i < 10; i++)
            {
                if (i >= 1 && i <= 2) { Thread.Sleep(RibbonTimeout); }
                if (i >= 3 && i <= 7) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10)); }
                if (i >= 8 && i <= 9) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2); }
                try
                {
                    SetTagConv(rdd, tagVal);
                }
                catch (Exception ex)
                {
                    localError = ex.StackTrace.ToString();
                    Logger("SetTag : " + localError, ex.StackTrace, "OfficeGlobals.SetTag", false, false, false, ErrorType.CriticalError);
                    continue;
                }
                return;
            }
        }

        /// <summary>
        /// Retrying wrapper around SetLabelTextConv with the shared schedule.
        /// </summary>
        public void SetLabelText(object rdd, string labelText)
        {
            string localError = "";
            for (int i = 0; i < 10; i++)
            {
                if (i >= 1 && i <= 2) { Thread.Sleep(RibbonTimeout); }
                if (i >= 3 && i <= 7) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10)); }
                if (i >= 8 && i <= 9) { Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2); }
                try
                {
                    SetLabelTextConv(rdd, labelText);
                }
                catch (Exception ex)
                {
                    localError = ex.StackTrace.ToString();
                    Logger("SetLabelText : " + localError, ex.StackTrace, "OfficeGlobals.SetLabelText", false, false, false, ErrorType.CriticalError);
                    continue;
                }
                return;
            }
        }

        /// <summary>
        /// Returns whether ServerVersion is at least minVersion, using only the second and third
        /// dot-separated parts; the first part is never read.
        /// </summary>
        public bool ServerVersionChecker(string minVersion)
        {
            // An unknown server version counts as too old.
            if (ServerVersion == "")
                return false;
            // Both strings need at least three parts; "16.2" has no index 2 and the access below
            // throws.
            string[] version = ServerVersion.Split('.');
            string[] minver = minVersion.Split('.');
            // Second parts are compared first, then third parts, each parsed as a number. Text
            // that does not parse counts as 0. Example: "16.2.105" against "16.3.0000" has second
            // part 2 below 3, so the result is false.
            int serverMinor = version[1].ToIntOrNullToDefault(0);
            // A higher server second part wins at once, whatever the third parts are: "16.4.0"
            // against "16.3.900" returns true.
            int minMinor = minver[1].ToIntOrNullToDefault(0);
            if (serverMinor != minMinor)
                return serverMinor > minMinor;
            // With equal second parts, the server passes when its third part is equal or greater:
            // "16.3.12" against "16.3.0012" compares 12 with 12 and returns true.
            if (version[2].ToIntOrNullToDefault(0) < minver[2].ToIntOrNullToDefault(0))
                return false;
            return true;
        }

        /// <summary>
        /// Returns true only when the template's data room has SkipPreviewWhenReadOnly set and the
        /// user may not edit that room; every other path returns false.
        /// </summary>
        public bool SkipPreviewOnAssembled(int EWSID, dynamic DataRoomsList)
        {
            // The EWSID is first mapped to its template application ID, and the data room is
            // looked up from that.
            int TemplateCU = GetTemplateApplicationID(EWSID);
            DataRoomInformation2 DataRoom2 = GetDataRoom(TemplateCU);
            // A DataID of 0 is treated as no data room, so the preview is not skipped.
            if (DataRoom2.DataID != 0)
            {
                // The setting is read from the data room's integration XML with "False" as
                // default, so a missing entry or a value that does not convert yields false.
                bool Skip_DRM = GetXmlSetting(ExtractIntegrationXML(DataRoom2), "SkipPreviewWhenReadOnly", "False").ToBooleanOrNullToDefault(false);
                if (Skip_DRM)
                {
                    // Editing needs the AllowEditDataRooms permission together with the room's
                    // IsAuthor entry.
                    bool CanEdit = CheckUserPermission("AllowEditDataRooms", false) && DataRoom2.UserPermisions.Contains("IsAuthor");
                    if (!CanEdit)
                    {
                        // Second route: AllowEditDataRoomsSecuredOnly, with the room's entries
                        // holding both IsAuthor and AllowEditSecuredDataRoom.
                        CanEdit = CheckUserPermission("AllowEditDataRoomsSecuredOnly", false) && DataRoom2.UserPermisions.Contains("IsAuthor") && DataRoom2.UserPermisions.Contains("AllowEditSecuredDataRoom");
                    }
                    if (!CanEdit)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds URL to the user's site list, but only when it is not already in
        /// GalteniaCTX_SiteList. Entries in that list have the form "url" or "url|text", separated
        /// by commas.
        /// </summary>
        public void AddConnectionSite(string NewsiteText, string URL)
        {
            // The result is built on the user's list, while duplicates are looked up in
            // GalteniaCTX_SiteList.
            string newSiteList = GalteniaCTX_UserSiteList;
            // Keys compare ignoring case under the current culture, so a URL that differs only in
            // letter case counts as already present.
            Dictionary<string,string> currSiteList = new Dictionary<string,string>(StringComparer.CurrentCultureIgnoreCase);
            string[] siteArray = GalteniaCTX_SiteList.Split(',');
            foreach (string item in siteArray)
            {
                string trimmedItem = item.Trim();
                // Empty entries, such as those produced by ",," or a trailing comma, are skipped.
                if(trimmedItem == "") { continue; }
                if (trimmedItem.Contains("|"))
                {
                    // The key is the text before the first '|', the value the piece after it, so
                    // "siteA|Main|x" gives key "siteA" and value "Main". When a key repeats, the
                    // first entry is kept.
                    if (!currSiteList.ContainsKey(trimmedItem.Split('|')[0]))
                        currSiteList.Add(trimmedItem.Split('|')[0], trimmedItem.Split('|')[1]);
                }
                else
                {
                    if (!currSiteList.ContainsKey(trimmedItem))
                        currSiteList.Add(trimmedItem, trimmedItem);
                }
            }
            // Duplicates are checked only against GalteniaCTX_SiteList, not against the user list
            // being extended. Calling this twice with a URL missing from the site list appends it
            // twice.
            if (!currSiteList.ContainsKey(URL))
            {
                // The comma is added even when the user list is empty; the trims at the save
                // remove it.
                newSiteList += ",";
                // This Equals is case-sensitive, unlike the dictionary lookup, so text differing
                // from URL only in case is still stored as "URL|text".
                if (NewsiteText.Equals(URL))
                {
                    newSiteList += URL;
                }
                else
                {
                    newSiteList += URL + "|" + NewsiteText;
                }
                // Example: an empty user list, URL "siteA" and text "Main" give ",siteA|Main",
                // which is saved as "siteA|Main". Nothing is written to the registry when the URL
                // was found.
                SaveRegistrySetting("GalteniaCTX_UserSiteList", newSiteList.TrimStart(',').TrimEnd(',').Trim());
            }
        }


    }
}

/*
 * Fills a template ListView. Groups are keyed by directory path and created on first request, with
 * the factory templates directory placed first. CreateStandardProjectTemplateItem inserts the
 * factory item at index 0. IncludeFlexTemplates then inserts items for the files in the
 * TemplateProjects folder from index 1 onward, so it needs to run after the factory item exists.
 * GetTemplateDescription asks the active project for a description and returns an empty string
 * after reporting a failure.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.AppServices;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;

namespace DalleVex.FenmeVio.Dialogs
{
    static class ProjectTemplateHelper
    {
        /// <summary>
        /// Image indices into the list view's image list. The default-project image marks the
        /// factory item when no usable preferred template file is set.
        /// </summary>
        public const int ICON_PROJECT = 0;
        public const int ICON_DEFAULTPROJECT = 1;

        public static ListViewGroup GetItemGroup(string templateDir, ListView listViewTemplates)
        {
            // Looks up the group by its key, the directory path. The result is null when no group
            // has that key yet.
            var result = listViewTemplates.Groups[templateDir];
            if (result == null)
            {              
                // create a group for the template
                if (String.Compare(templateDir, ProjectFile.TemplatesDirectory, true) == 0)
                { // if this template directory is the one for the factory templates, insert it at the begining of the list
                    result = new ListViewGroup(templateDir, Resources.DefaultTemplateGroupName);
                    listViewTemplates.Groups.Insert(0, result);
                }
                else
                {
                    // The header is the last path segment; for example, "C:\Templates\Mine" gives
                    // "Mine". A trailing separator gives an empty header.
                    var parts = templateDir.Split(Path.DirectorySeparatorChar);
                    result = new ListViewGroup(templateDir, parts[parts.Length-1]);
                    listViewTemplates.Groups.Add(result);
                }
            }
            return result;
        }

        public static string GetTemplateDescription(string templateFileName)
        {
            try
            {
                return ProjectFile.ActiveProject.GetTemplateDescription(templateFileName);
            }
            catch (APException ex)
            {
                // The error is reported with false as the second argument, and control then falls
                // through to return the empty string.
                ErrorService.ReportError(ex, false);                                                
            }
            return "";
        }

        public static void CreateStandardProjectTemplateItem(ListView listViewTemplates)
        {
            // create a list view item for the factory project
            string bins = DalleVex.AppServices.SystemPreferences.Instance.GetPreferenceValue(@"DefaultProjectTemplate");
            // Example: an empty preference, or one that names a missing file, gives
            // ICON_DEFAULTPROJECT and selects the item.
            bool isDefaultProject = String.IsNullOrEmpty(bins) || !File.Exists(bins);
            var item = new ListViewItem(Resources.DefaultTemplateName)
            {
                Group = GetItemGroup(ProjectFile.TemplatesDirectory, listViewTemplates),
                ImageIndex = isDefaultProject ? ICON_DEFAULTPROJECT : ICON_PROJECT  // need second image when selected is default project
            };

            // Inserting at 0 puts the factory item first, ahead of any items already in the list.
            listViewTemplates.Items.Insert(0, item);
            listViewTemplates.Items[0].Selected = isDefaultProject;

        }

        public static void IncludeFlexTemplates(ListView listViewTemplates)
        {
            var flexTemplateDir = AppDomain.CurrentDomain.BaseDirectory + "\\TemplateProjects";
            if (!Directory.Exists(flexTemplateDir))
                return;
            var flexTemplateFiles = Directory.GetFiles(flexTemplateDir);
            // The group is added under the folder path as its key, so GetItemGroup finds it in the
            // loop instead of creating a group named after the folder. With no files, no group is
            // added and the loop does nothing.
            if (flexTemplateFiles.Length != 0)
                listViewTemplates.Groups.Add(flexTemplateDir, Resources.FlexTemplateGroupName);
            var idx = 1; // after the default template to add the flex templates
            foreach (var flexTemplateFile in flexTemplateFiles)
            {
                var shortName = Path.GetFileNameWithoutExtension(flexTemplateFile);
                var item = new ListViewItem(shortName)
                {
                    Name = Path.GetExtension(flexTemplateFile),
                    Group = GetItemGroup(flexTemplateDir, listViewTemplates),
                    ImageIndex = ICON_PROJECT,
                    Tag = Resources.FlexTemplateDescriptions
                };
                // The post-increment keeps the files in GetFiles order at positions 1, 2, 3, and
                // so on, after the factory item.
                listViewTemplates.Items.Insert(idx++, item);
            }
        }
    }
}

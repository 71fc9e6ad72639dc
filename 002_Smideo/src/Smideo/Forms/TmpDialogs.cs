// TEMPORARY placeholders so the lead can see the other compile errors; helper H7 replaces this file.
using System.Collections.Generic;
using System.Windows.Forms;
namespace Smideo.Forms
{
    class FormAddContent : Form { public FormAddContent(string s) { } public bool AddSelectedToProject { get; set; } public List<Smideo.Content.ContentFile> SelectedContents { get; set; } }
    class FormCLSelectCategory : Form { public FormCLSelectCategory(string s) { } public string SelectedCategory { get; set; } }
    class FormCategoryNamePicker : Form { public FormCategoryNamePicker(string s) { } public string SelectedCategory { get; set; } }
    class FormConvert : Form { public FormConvert(MediaType t) { } public string tobeconvertedfilepath, convertedfilepath, convertingToFilePathWihtoutExtension, ChosenCategory; public bool successful, InProvidedLibrary; }
    class FormLoadingProject : Form { public FormLoadingProject(string s, Smideo.Project.SmideoProject p) { m_strProjectName = s; m_smideoProject = p; } public bool m_bLoadingError; public string m_strProjectName; public Smideo.Project.SmideoProject m_smideoProject; }
    class FormScreenCapture : Form { public FormScreenCapture(string s) { } }
    class FormTextProperties : Form { public FormTextProperties(Smideo.Content.ContentFile c, bool b) { } public bool UseValueForAll { get; set; } }
}

/*
 * Helpers that all the test classes use to work the program as a user would. Start sets up the app
 * under RegistryPath and shows a CMainForm. Menu, Click and Toolbar then reach the form's private
 * designer fields by reflection and fire them. MessageBoxes wraps any such call and answers the
 * message boxes it opens. The assembly attribute turns off parallel test runs, because the tests
 * share the registry key and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DllShare;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace BitMapEditor.Tests
{
    /// <summary>Drives the program the way a user does: images made on disk, menus, buttons, message boxes.</summary>
    internal static class Ui
    {
        /// <summary>
        /// Key under the current user that is passed to CApp.Setup; VersionTests also reads and
        /// deletes values under it directly.
        /// </summary>
        internal const string RegistryPath = "Software\\BitMapEditorTests\\";

        /// <summary>A white image with a black square border from (10,10) to (30,30), saved in the given format.</summary>
        internal static string MakeImage( string extension, System.Drawing.Imaging.ImageFormat format )
        {
            // A GUID name gives each call its own file in the temp folder.
            string path = Path.Combine( Path.GetTempPath(), Guid.NewGuid() + extension );
            using (Bitmap image = new Bitmap( 40, 40 ))
            using (Graphics g = Graphics.FromImage( image ))
            {
                g.Clear( Color.White );
                // With width and height 20, DrawRectangle covers 10 to 30 inclusive on both axes,
                // so rows 3 to 9 stay white across the whole image.
                g.DrawRectangle( Pens.Black, 10, 10, 20, 20 );
                image.Save( path, format );
            }
            return path;
        }

        /// <summary>Creates and loads the main form as Program.Main does, with the file as the first argument.</summary>
        internal static CMainForm Start( string firstArgument )
        {
            CApp.Setup( RegistryPath );
            CMainForm form = new CMainForm();
            // Set before Show, so it is already in place when showing the form raises its Load.
            form.InitOpenFile = firstArgument;
            form.Show();
            return form;
        }

        /// <summary>A designer field (control or menu item) of a form.</summary>
        internal static T Field<T>( object form, string name )
        {
            // Only non-public instance fields are searched, so a public or misspelled name makes
            // GetField return null and the cast or GetValue throw.
            return (T)form.GetType().GetField( name, BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( form );
        }

        internal static void Menu( Form form, string name )
        {
            Field<ToolStripMenuItem>( form, name ).PerformClick();
        }

        internal static void Click( object form, string button )
        {
            Field<Button>( form, button ).PerformClick();
        }

        internal static void Toolbar( Form form, string button )
        {
            // ToolBar offers no public way to raise a button click, so the protected OnButtonClick
            // is invoked by reflection for each button whose Name matches.
            ToolBar bar = Field<ToolBar>( form, "TB_ToolBar" );
            foreach (ToolBarButton b in bar.Buttons)
            {
                if (b.Name == button)
                {
                    Invoke( bar, "OnButtonClick", new ToolBarButtonClickEventArgs( b ) );
                }
            }
        }

        internal static void Invoke( object target, string method, params object[] args )
        {
            Type type = target.GetType();
            MethodInfo info = null;
            while (info == null)
            {
                // Matches by the exact runtime types of args, going up from the target's own type
                // through its base classes, so protected members declared on a base class such as
                // ToolBar are found; every arg must be non-null for GetType.
                info = type.GetMethod( method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Array.ConvertAll( args, a => a.GetType() ), null );
                type = type.BaseType;
            }
            info.Invoke( target, args );
        }

        /// <summary>Runs the action, answers each message box that it shows, and returns their texts.</summary>
        internal static List<string> MessageBoxes( Action action, DialogResult answer = DialogResult.OK )
        {
            List<string> texts = new List<string>();
            // A WinForms timer ticks on the UI thread, and a modal MessageBox keeps pumping
            // messages. So every 50 ms the handler can find the open boxes and close each one by
            // setting its DialogResult to answer.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.OfType<Form>().ToList())
                    {
                        if (box.GetType().Name == "MessageBoxForm")
                        {
                            // The text is read from the box form's private msgbox_text field.
                            texts.Add( (string)box.GetType().GetField( "msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( box ) );
                            box.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                // The action runs synchronously; a box opened after it returns is not seen,
                // because the timer is disposed when the using block ends.
                action();
            }
            return texts;
        }
    }
}

/*
 * Stand-in for the host's client application (the NLClientClass coclass), built in its place where
 * there is no COM. It answers GetLangString from a language file (lang-en.txt beside this assembly,
 * lines "id=text"; null for an id it lacks) and raises OnNodeSelected for SelectNode, as the host
 * does when its user picks a node. The rest of the host is not rebuilt: those members throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NLClientAppLib
{
    public class NLClientClass : NLClient
    {
        private readonly Dictionary<string, string> langStrings = new Dictionary<string, string>();

        public NLClientClass()
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(NLClientClass).Assembly.Location), "lang-en.txt");
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    langStrings[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }

        public event _INLClientEvents_OnStylesUpdatedEventHandler OnStylesUpdated;
        public event _INLClientEvents_OnNodeSelectedEventHandler OnNodeSelected;
        public event _INLClientEvents_OnUnitsChangeEventHandler OnUnitsChange;
        public event _INLClientEvents_OnVersionInfoEventHandler OnVersionInfo;
        public event _INLClientEvents_OnBaseClientAddedEventHandler OnBaseClientAdded;
        public event _INLClientEvents_OnBaseClientRemovedEventHandler OnBaseClientRemoved;
        public event _INLClientEvents_OnBaseClientStateChangeEventHandler OnBaseClientStateChange;
        public event _INLClientEvents_OnHostListChangeEventHandler OnHostListChange;

        public string GetLangString(string strId)
        {
            string text;
            return langStrings.TryGetValue(strId, out text) ? text : null;
        }

        public void SelectNode(object pNodeDisp)
        {
            if (OnNodeSelected != null)
                OnNodeSelected(pNodeDisp);
        }

        public void GetStyleProperty(string name, out object pVal) { throw new NotSupportedException(); }
        public void SetStyleProperty(string name, object val) { throw new NotSupportedException(); }
        public void UseStyles(string name) { throw new NotSupportedException(); }
        public void UpdateStyles() { throw new NotSupportedException(); }
        public object CreatePlugin(string plgId) { throw new NotSupportedException(); }
        public void RunPlugin(object plgVar, object whereToOpen) { throw new NotSupportedException(); }
        public void ClosePlugin(object pPlgSite) { throw new NotSupportedException(); }
        public void AddBaseClient(object pBcDisp) { throw new NotSupportedException(); }
        public void RemoveBaseClient(object pBaseClient) { throw new NotSupportedException(); }
        public void OpenPlgOptions(object pPlgSite) { throw new NotSupportedException(); }
        public object FindRunningPlg(string plgId) { throw new NotSupportedException(); }
        public void ShowError(object vaParentWnd) { throw new NotSupportedException(); }
        public void SetStatusBarText(string text, _StatusBarStyleEnum style, uint timeout) { throw new NotSupportedException(); }
        public void CheckForNewVer() { throw new NotSupportedException(); }
        public void GetRunningPlgByIx(uint ix, ref INLClientPlgSite ppVal) { throw new NotSupportedException(); }
        public void OnLayoutChange() { throw new NotSupportedException(); }
        public void StoreBcInfo(object pBc) { throw new NotSupportedException(); }
        public void RemoveBcInfo(string svcGuid) { throw new NotSupportedException(); }
        public void RestartApp() { throw new NotSupportedException(); }
        public void ShowHelp(object vaHlpCtx) { throw new NotSupportedException(); }
    }
}

using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace BpmGen2GUI
{
    /// <summary>
    /// The main program in BPMGen2 is divided into 2 groups - Key Manifest and Boot Policy Manifest.
    /// </summary>
    public class ScreenGroup
    {
        private List<BaseScreen> screens;
        private int currentIndex;
        /// <summary>
        /// Gets if the previous screen (if any) can be navigated to
        /// </summary>
        public bool IsPreviousScreenPossible
        {
            get
            {
                return screens.Count > 1 && currentIndex > 0;
            }
        }

        /// <summary>
        /// Gets if the next screen (if any) can be navigated to
        /// </summary>
        public bool IsNextScreenPossible
        {
            get
            {
                // With three screens, next is possible only at index 0 or 1.
                return screens.Count > 1 && currentIndex < screens.Count - 1;
            }
        }

        /// <summary>
        /// Navigates to the next screen
        /// </summary>
        public void NextScreen()
        {
            // Does nothing at the last screen, so the index never leaves the range of the list.
            if(IsNextScreenPossible)
            {
                ++currentIndex;
            }
        }

        /// <summary>
        /// Navigates to the previous screen
        /// </summary>
        public void PreviousScreen()
        {
            if (IsPreviousScreenPossible)
            {
                --currentIndex;
            }
        }

        /// <summary>
        /// Gets the current screen
        /// </summary>
        public BaseScreen CurrentScreen { get { return screens[currentIndex]; } }

        /// <summary>
        /// Constructs a screen group using the input screens
        /// </summary>
        /// <param name="s">The screens that this group will contain</param>
        public ScreenGroup(List<BaseScreen> s)
        {
            // The list is kept by reference, not copied, so later changes by the caller show up
            // here; an empty list makes CurrentScreen throw, since the index starts at 0.
            screens = s;
        }

        /// <summary>
        /// Gets the number of screens in the group
        /// </summary>
        public int ScreenCount { get { return screens.Count; } }

        /// <summary>
        /// Gets the screens in the group
        /// </summary>
        public ReadOnlyCollection<BaseScreen> Screens { get { return screens.AsReadOnly(); } }
    }

    public class KeyManifestScreenGroup : ScreenGroup
    {
        /// <summary>
        /// With a single screen, neither previous nor next navigation is possible.
        /// </summary>
        public KeyManifestScreenGroup() : base(new List<BaseScreen>() { new KMScreen() })
        {
        }
    }

    public class BootPolicyManifestScreenGroup : ScreenGroup
    {
        public BootPolicyManifestScreenGroup() : base(new List<BaseScreen>()
            { new BPMScreen1(), new BPMScreen2(), new BPMScreen3() })
        {
        }
    }
}

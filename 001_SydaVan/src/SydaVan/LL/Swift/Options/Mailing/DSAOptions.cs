/*
 * Per-carrier switches for DSA mailings: whether minimum-volume checking is switched off for each
 * carrier, how undersize containers and bags are handled, and whether rejects are excluded. Every
 * member is a plain boolean with no logic, except the one HubSortOrder, so values stay false or
 * the enum's zero value until set. Browsable(false) members stay public and settable from code but
 * do not appear in a PropertyGrid, which shows this object expanded because the class is its own
 * ExpandableObjectConverter.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace SydaVan.LL.Swift.Options.Mailing
{
   [Serializable]
   [TypeConverter(typeof(DSAOptions))]
   public class DSAOptions : ExpandableObjectConverter
   {
      #region Member variables
      private bool _citipostSwitchOffMinimumVolumeChecking;
      private bool _securedMailSwitchOffMinimumVolumeChecking;
      private bool _tntSwitchOffMinimumVolumeChecking;
      private bool _tntBagLabelsDosFilename;
      private bool _tntSubmitUndersizeBags;
      // Whether the carrier is allowed to run below minimum volume
      private bool _ukMailSwitchOffMinimumVolumeChecking;
      // dump bag level label if there's 1 bag for a hub
      private bool _undersizeContainersAsSTL;
      /// <summary>
      /// Backs LockPAM1400UndersizeContainersAsSTL. Nothing in this class ties it to
      /// UndersizeContainersAsSTL, so the two values can differ.
      /// </summary>
      private bool _lockPam1400UndersizeContainersAsSTL;
      /// <summary>
      /// Stored alongside the lock value but hidden from the grid; this class only holds it, and
      /// callers decide what set versus unset means.
      /// </summary>
      private bool _lockPam1400UndersizeSet;
      #endregion
      #region Properties

      public Boolean UndersizeContainersAsSTL
      {
         get { return _undersizeContainersAsSTL; }
         set { _undersizeContainersAsSTL = value; }
      }

      public Boolean LockPAM1400UndersizeContainersAsSTL
      {
         get { return _lockPam1400UndersizeContainersAsSTL; }
         set { _lockPam1400UndersizeContainersAsSTL = value; }
      }

      [Browsable(false)]
      public Boolean LockPAM1400UndersizeSet
      {
         get { return _lockPam1400UndersizeSet; }
         set { _lockPam1400UndersizeSet = value; }
      }


      public Boolean CitipostSwitchOffMinimumVolumeChecking
      {
         get { return _citipostSwitchOffMinimumVolumeChecking; }
         set { _citipostSwitchOffMinimumVolumeChecking = value; }
      }

      public Boolean SecuredMailSwitchOffMinimumVolumeChecking
      {
         get { return _securedMailSwitchOffMinimumVolumeChecking; }
         set { _securedMailSwitchOffMinimumVolumeChecking = value; }
      }

      public Boolean TntSwitchOffMinimumVolumeChecking
      {
         get { return _tntSwitchOffMinimumVolumeChecking; }
         set { _tntSwitchOffMinimumVolumeChecking = value; }
      }
      public Boolean TntBagLabelsDosFilename
      {
         get { return _tntBagLabelsDosFilename; }
         set { _tntBagLabelsDosFilename = value; }
      }

      public Boolean TntSubmitUndersizeBags
      {
         get { return _tntSubmitUndersizeBags; }
         set { _tntSubmitUndersizeBags = value; }
      }

      public Boolean UkMailSwitchOffMinimumVolumeChecking
      {
         get { return _ukMailSwitchOffMinimumVolumeChecking; }
         set { _ukMailSwitchOffMinimumVolumeChecking = value; }
      }

      public Boolean UkMailSimpleBagLabelsFileRequired { get; set; }

      public Boolean TntExcludeRejects { get; set; }

      [Browsable(false)]
      public Boolean SecuredMailExcludeRejects { get; set; }

      /// <summary>
      /// Browsable(true) is the default, so this member shows in the grid just like the unmarked
      /// properties.
      /// </summary>
      [Browsable(true)]
      public Boolean CitipostExcludeRejects { get; set; }

      /// <summary>
      /// Hidden from the grid; as an auto-property it starts at the HubSortOrder zero value.
      /// </summary>
      [Browsable(false)]
      public HubSortOrder SecuredMailHubSortOrder
      {
         get;
         set;
      }

      #endregion
   }
}

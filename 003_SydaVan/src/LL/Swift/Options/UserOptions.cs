/*
 * Holds a set of job settings for serialization: a file path, inputs, the selected carrier,
 * output, Royal Mail parameters, a seed definition, a DSA and a PamApproved flag. The XmlInclude
 * attributes let XmlSerializer recognise DHL, TNT, UKMail, SecuredMail, Citipost and OnePost
 * objects where a base type is declared.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SydaVan.LL.Swift.Options.DSAs;
using SydaVan.LL.Swift.Options.Inputs;
using SydaVan.LL.Swift.Options.OutputOptions;

namespace SydaVan.LL.Swift.Options
{
    [Serializable]
    [XmlInclude(typeof(DHL))]
    [XmlInclude(typeof(TNT))]
    [XmlInclude(typeof(UKMail))]
    [XmlInclude(typeof(SecuredMail))]
    [XmlInclude(typeof(Citipost))]
    [XmlInclude(typeof(OnePost))]
    public class UserOptions
    {
        private string _filepath;
        private List<InputDataFile> _inputs;
        private Carrier _mailProvider;
        private RoyalMailParameters _royalMail;
        private DSA _dsa;
        private Output _output;
        private SeedDefinition _seedsDefinition;
        private bool _pamApproved;

        public string Filepath { get; set; }
        public List<InputDataFile> Inputs { get; set; }
        public Carrier MailProvider { get; set; }
        public Output Output { get; set; }
        public RoyalMailParameters RoyalMail { get; set; }
        public SeedDefinition SeedsDefinition { get; set; }
        public DSA Dsa { get; set; }
        public bool PamApproved { get; set; }
        /// <summary>
        /// This is a get-only auto-property with no initializer, so it is false unless a
        /// constructor assigns it, and XmlSerializer skips read-only properties like this one.
        /// </summary>
        public bool Zonal { get; }
        /// <summary>
        /// The type is the RoyalMail class in the Mailing sub-namespace, which differs from the
        /// RoyalMailParameters type of the RoyalMail property. As a get-only property it stays null
        /// unless a constructor assigns it.
        /// </summary>
        public Mailing.RoyalMail GetRelevantRoyalMail { get; }
    }
}

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.BAL {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum Enum_Civilite {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("madame")]
        madame,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("mademoiselle")]
        mademoiselle,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("monsieur")]
        monsieur,
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum Enum_Categorie_Juridique {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1100")]
        Item1100 = 1100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1200")]
        Item1200 = 1200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1300")]
        Item1300 = 1300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1400")]
        Item1400 = 1400,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1500")]
        Item1500 = 1500,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1600")]
        Item1600 = 1600,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1700")]
        Item1700 = 1700,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1800")]
        Item1800 = 1800,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1900")]
        Item1900 = 1900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2110")]
        Item2110 = 2110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2120")]
        Item2120 = 2120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2210")]
        Item2210 = 2210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2220")]
        Item2220 = 2220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2310")]
        Item2310 = 2310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2320")]
        Item2320 = 2320,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2385")]
        Item2385 = 2385,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2700")]
        Item2700 = 2700,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2900")]
        Item2900 = 2900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3110")]
        Item3110 = 3110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3120")]
        Item3120 = 3120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3205")]
        Item3205 = 3205,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3210")]
        Item3210 = 3210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3220")]
        Item3220 = 3220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3290")]
        Item3290 = 3290,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4110")]
        Item4110 = 4110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4120")]
        Item4120 = 4120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4130")]
        Item4130 = 4130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4140")]
        Item4140 = 4140,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4150")]
        Item4150 = 4150,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4160")]
        Item4160 = 4160,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5191")]
        Item5191 = 5191,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5192")]
        Item5192 = 5192,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5193")]
        Item5193 = 5193,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5194")]
        Item5194 = 5194,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5195")]
        Item5195 = 5195,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5196")]
        Item5196 = 5196,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5202")]
        Item5202 = 5202,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5203")]
        Item5203 = 5203,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5306")]
        Item5306 = 5306,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5307")]
        Item5307 = 5307,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5308")]
        Item5308 = 5308,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5309")]
        Item5309 = 5309,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5385")]
        Item5385 = 5385,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5410")]
        Item5410 = 5410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5415")]
        Item5415 = 5415,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5422")]
        Item5422 = 5422,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5426")]
        Item5426 = 5426,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5430")]
        Item5430 = 5430,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5431")]
        Item5431 = 5431,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5432")]
        Item5432 = 5432,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5442")]
        Item5442 = 5442,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5443")]
        Item5443 = 5443,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5451")]
        Item5451 = 5451,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5453")]
        Item5453 = 5453,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5454")]
        Item5454 = 5454,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5455")]
        Item5455 = 5455,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5458")]
        Item5458 = 5458,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5459")]
        Item5459 = 5459,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5460")]
        Item5460 = 5460,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5485")]
        Item5485 = 5485,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5498")]
        Item5498 = 5498,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5499")]
        Item5499 = 5499,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5505")]
        Item5505 = 5505,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5510")]
        Item5510 = 5510,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5515")]
        Item5515 = 5515,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5520")]
        Item5520 = 5520,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5522")]
        Item5522 = 5522,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5525")]
        Item5525 = 5525,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5530")]
        Item5530 = 5530,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5531")]
        Item5531 = 5531,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5532")]
        Item5532 = 5532,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5542")]
        Item5542 = 5542,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5543")]
        Item5543 = 5543,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5546")]
        Item5546 = 5546,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5547")]
        Item5547 = 5547,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5548")]
        Item5548 = 5548,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5551")]
        Item5551 = 5551,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5552")]
        Item5552 = 5552,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5553")]
        Item5553 = 5553,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5554")]
        Item5554 = 5554,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5555")]
        Item5555 = 5555,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5558")]
        Item5558 = 5558,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5559")]
        Item5559 = 5559,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5560")]
        Item5560 = 5560,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5585")]
        Item5585 = 5585,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5599")]
        Item5599 = 5599,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5605")]
        Item5605 = 5605,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5610")]
        Item5610 = 5610,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5615")]
        Item5615 = 5615,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5620")]
        Item5620 = 5620,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5622")]
        Item5622 = 5622,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5625")]
        Item5625 = 5625,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5630")]
        Item5630 = 5630,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5631")]
        Item5631 = 5631,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5632")]
        Item5632 = 5632,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5642")]
        Item5642 = 5642,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5643")]
        Item5643 = 5643,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5646")]
        Item5646 = 5646,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5647")]
        Item5647 = 5647,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5648")]
        Item5648 = 5648,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5651")]
        Item5651 = 5651,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5652")]
        Item5652 = 5652,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5653")]
        Item5653 = 5653,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5654")]
        Item5654 = 5654,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5655")]
        Item5655 = 5655,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5658")]
        Item5658 = 5658,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5659")]
        Item5659 = 5659,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5660")]
        Item5660 = 5660,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5685")]
        Item5685 = 5685,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5699")]
        Item5699 = 5699,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5710")]
        Item5710 = 5710,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5720")]
        Item5720 = 5720,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6100")]
        Item6100 = 6100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6210")]
        Item6210 = 6210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6220")]
        Item6220 = 6220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6316")]
        Item6316 = 6316,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6317")]
        Item6317 = 6317,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6318")]
        Item6318 = 6318,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6411")]
        Item6411 = 6411,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6521")]
        Item6521 = 6521,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6532")]
        Item6532 = 6532,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6533")]
        Item6533 = 6533,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6534")]
        Item6534 = 6534,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6535")]
        Item6535 = 6535,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6536")]
        Item6536 = 6536,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6537")]
        Item6537 = 6537,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6538")]
        Item6538 = 6538,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6539")]
        Item6539 = 6539,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6540")]
        Item6540 = 6540,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6541")]
        Item6541 = 6541,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6542")]
        Item6542 = 6542,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6543")]
        Item6543 = 6543,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6551")]
        Item6551 = 6551,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6554")]
        Item6554 = 6554,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6558")]
        Item6558 = 6558,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6560")]
        Item6560 = 6560,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6561")]
        Item6561 = 6561,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6562")]
        Item6562 = 6562,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6563")]
        Item6563 = 6563,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6564")]
        Item6564 = 6564,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6565")]
        Item6565 = 6565,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6566")]
        Item6566 = 6566,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6567")]
        Item6567 = 6567,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6568")]
        Item6568 = 6568,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6569")]
        Item6569 = 6569,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6571")]
        Item6571 = 6571,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6572")]
        Item6572 = 6572,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6573")]
        Item6573 = 6573,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6574")]
        Item6574 = 6574,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6575")]
        Item6575 = 6575,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6576")]
        Item6576 = 6576,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6577")]
        Item6577 = 6577,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6578")]
        Item6578 = 6578,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6585")]
        Item6585 = 6585,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6589")]
        Item6589 = 6589,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6595")]
        Item6595 = 6595,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6596")]
        Item6596 = 6596,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6597")]
        Item6597 = 6597,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6598")]
        Item6598 = 6598,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6599")]
        Item6599 = 6599,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6901")]
        Item6901 = 6901,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7111")]
        Item7111 = 7111,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7112")]
        Item7112 = 7112,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7113")]
        Item7113 = 7113,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7120")]
        Item7120 = 7120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7150")]
        Item7150 = 7150,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7160")]
        Item7160 = 7160,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7171")]
        Item7171 = 7171,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7172")]
        Item7172 = 7172,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7179")]
        Item7179 = 7179,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7190")]
        Item7190 = 7190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7210")]
        Item7210 = 7210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7220")]
        Item7220 = 7220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7225")]
        Item7225 = 7225,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7229")]
        Item7229 = 7229,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7230")]
        Item7230 = 7230,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7312")]
        Item7312 = 7312,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7313")]
        Item7313 = 7313,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7314")]
        Item7314 = 7314,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7321")]
        Item7321 = 7321,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7322")]
        Item7322 = 7322,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7323")]
        Item7323 = 7323,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7331")]
        Item7331 = 7331,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7341")]
        Item7341 = 7341,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7342")]
        Item7342 = 7342,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7343")]
        Item7343 = 7343,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7345")]
        Item7345 = 7345,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7346")]
        Item7346 = 7346,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7347")]
        Item7347 = 7347,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7348")]
        Item7348 = 7348,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7349")]
        Item7349 = 7349,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7351")]
        Item7351 = 7351,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7352")]
        Item7352 = 7352,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7353")]
        Item7353 = 7353,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7354")]
        Item7354 = 7354,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7355")]
        Item7355 = 7355,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7356")]
        Item7356 = 7356,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7361")]
        Item7361 = 7361,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7362")]
        Item7362 = 7362,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7363")]
        Item7363 = 7363,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7364")]
        Item7364 = 7364,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7365")]
        Item7365 = 7365,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7366")]
        Item7366 = 7366,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7371")]
        Item7371 = 7371,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7372")]
        Item7372 = 7372,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7373")]
        Item7373 = 7373,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7378")]
        Item7378 = 7378,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7379")]
        Item7379 = 7379,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7381")]
        Item7381 = 7381,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7382")]
        Item7382 = 7382,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7383")]
        Item7383 = 7383,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7384")]
        Item7384 = 7384,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7385")]
        Item7385 = 7385,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7389")]
        Item7389 = 7389,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7410")]
        Item7410 = 7410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7430")]
        Item7430 = 7430,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7450")]
        Item7450 = 7450,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7490")]
        Item7490 = 7490,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8110")]
        Item8110 = 8110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8120")]
        Item8120 = 8120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8130")]
        Item8130 = 8130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8140")]
        Item8140 = 8140,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8150")]
        Item8150 = 8150,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8160")]
        Item8160 = 8160,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8170")]
        Item8170 = 8170,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8190")]
        Item8190 = 8190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8210")]
        Item8210 = 8210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8250")]
        Item8250 = 8250,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8290")]
        Item8290 = 8290,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8310")]
        Item8310 = 8310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8311")]
        Item8311 = 8311,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8410")]
        Item8410 = 8410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8420")]
        Item8420 = 8420,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8450")]
        Item8450 = 8450,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8470")]
        Item8470 = 8470,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8490")]
        Item8490 = 8490,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9110")]
        Item9110 = 9110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9150")]
        Item9150 = 9150,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9210")]
        Item9210 = 9210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9220")]
        Item9220 = 9220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9221")]
        Item9221 = 9221,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9222")]
        Item9222 = 9222,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9223")]
        Item9223 = 9223,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9230")]
        Item9230 = 9230,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9240")]
        Item9240 = 9240,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9260")]
        Item9260 = 9260,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9300")]
        Item9300 = 9300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9900")]
        Item9900 = 9900,
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum Enum_Lettre_Enliassement {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("P")]
        P,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("R")]
        R,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("S")]
        S,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("D")]
        D,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("V")]
        V,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("J")]
        J,
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum Enum_Regime_Matrimonial {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        Sans,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        RegimeError,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Ctereduiteauxacquets,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Ctedemeublesetacquets,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        Cteuniverselle,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14")]
        Regdeseparationdebiens,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("15")]
        Regdeparticipationauxacquets,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16")]
        Sepdebiensavecsocieteauxacquets,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("17")]
        Cteconventionnellemeublesetacquets,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("18")]
        Cteconventionnellereduiteauxacquets,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("19")]
        Pactecivildesolidarite,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Divorce,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("21")]
        Autre,
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum @bool : byte {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("oui")]
        oui,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("non")]
        non,
    }
}

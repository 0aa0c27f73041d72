namespace GeoTab5
{
    /// <summary>Použitie VGI súboru KN: transformovaný mapový súbor (2) alebo len zobrazenie súradníc (1).</summary>
    public enum MerTranMap
    {
        just_show_coordinates = 1,
        transform_map_file = 2
    }

    /// <summary>Zdroj tabuľky máp: 1 mapa KN, 2 mapa určeného operátu.</summary>
    public enum ZupTabmapUoM
    {
        DataSource_KN = 1,
        DataSource_UO = 2
    }
}

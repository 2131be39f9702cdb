-- Product data of a new database "wartung" (after Schema.sql): two heat-pump manufacturers with two data-sheet heat pumps each.
INSERT INTO companies (id, name, created_by, created_at, updated_by, updated_at, user_defined) VALUES
    ('3b0f6a52-1d4e-4c7a-9e21-5a8c0d7e4f01', 'Bergquell Wärmetechnik AG', 'wartung', '2026-11-02 10:00:00', 'wartung', '2026-11-02 10:00:00', false),
    ('7c2e9d14-6a3b-4f58-b0d2-8e1f4a6c9b02', 'Nordwärme GmbH', 'wartung', '2026-11-02 10:00:00', 'wartung', '2026-11-02 10:00:00', false);

INSERT INTO products (id, company_id, product_group, name, description, visible, datasource, date_of_datasource, created_by, created_at, updated_by, updated_at, extended_properties) VALUES
    ('a1d5e7f2-3c4b-4e6a-8f90-1b2c3d4e5f11', '3b0f6a52-1d4e-4c7a-9e21-5a8c0d7e4f01', 'Waermepumpen_Wärmepumpen', 'BQ-SW 6', NULL, true, 'Datenblatt', '2026-10-15 00:00:00', 'wartung', '2026-11-02 10:00:00', 'wartung', '2026-11-02 10:00:00',
     '<ExtendedProperties ID="a1d5e7f2-3c4b-4e6a-8f90-1b2c3d4e5f11"><Typ>Brine/Water</Typ><Kaeltemittel>R410A</Kaeltemittel><KaeltemittelMenge>1.2</KaeltemittelMenge><Pruefpunkte>'
     '<Pruefpunkt T_Quelle="0" T_Senke="35" P_Heizen="3100" P_Antrieb="650" Leistungsstufe="Min" /><Pruefpunkt T_Quelle="0" T_Senke="55" P_Heizen="2800" P_Antrieb="950" Leistungsstufe="Min" />'
     '<Pruefpunkt T_Quelle="10" T_Senke="35" P_Heizen="3900" P_Antrieb="680" Leistungsstufe="Min" /><Pruefpunkt T_Quelle="10" T_Senke="55" P_Heizen="3600" P_Antrieb="980" Leistungsstufe="Min" />'
     '<Pruefpunkt T_Quelle="0" T_Senke="35" P_Heizen="6000" P_Antrieb="1400" Leistungsstufe="Nenn" /><Pruefpunkt T_Quelle="0" T_Senke="55" P_Heizen="5500" P_Antrieb="1950" Leistungsstufe="Nenn" />'
     '<Pruefpunkt T_Quelle="10" T_Senke="35" P_Heizen="7600" P_Antrieb="1450" Leistungsstufe="Nenn" /><Pruefpunkt T_Quelle="10" T_Senke="55" P_Heizen="7000" P_Antrieb="2000" Leistungsstufe="Nenn" />'
     '<Pruefpunkt T_Quelle="0" T_Senke="35" P_Heizen="7200" P_Antrieb="1800" Leistungsstufe="Max" /><Pruefpunkt T_Quelle="0" T_Senke="55" P_Heizen="6600" P_Antrieb="2450" Leistungsstufe="Max" />'
     '<Pruefpunkt T_Quelle="10" T_Senke="35" P_Heizen="9100" P_Antrieb="1850" Leistungsstufe="Max" /><Pruefpunkt T_Quelle="10" T_Senke="55" P_Heizen="8400" P_Antrieb="2500" Leistungsstufe="Max" />'
     '</Pruefpunkte></ExtendedProperties>'),
    ('b2e6f803-4d5c-4f7b-9a01-2c3d4e5f6a12', '3b0f6a52-1d4e-4c7a-9e21-5a8c0d7e4f01', 'Waermepumpen_Wärmepumpen', 'BQ-WW 9', NULL, true, 'Datenblatt', '2026-10-15 00:00:00', 'wartung', '2026-11-02 10:00:00', 'wartung', '2026-11-02 10:00:00',
     '<ExtendedProperties ID="b2e6f803-4d5c-4f7b-9a01-2c3d4e5f6a12"><Typ>Water/Water</Typ><Kaeltemittel>R407C</Kaeltemittel><KaeltemittelMenge>1.7</KaeltemittelMenge><Pruefpunkte>'
     '<Pruefpunkt T_Quelle="10" T_Senke="35" P_Heizen="9000" P_Antrieb="1650" Leistungsstufe="Nenn" /><Pruefpunkt T_Quelle="10" T_Senke="55" P_Heizen="8300" P_Antrieb="2400" Leistungsstufe="Nenn" />'
     '<Pruefpunkt T_Quelle="15" T_Senke="35" P_Heizen="10200" P_Antrieb="1680" Leistungsstufe="Nenn" /><Pruefpunkt T_Quelle="15" T_Senke="55" P_Heizen="9400" P_Antrieb="2450" Leistungsstufe="Nenn" />'
     '</Pruefpunkte></ExtendedProperties>'),
    ('c3f70914-5e6d-4a8c-8b12-3d4e5f6a7b13', '7c2e9d14-6a3b-4f58-b0d2-8e1f4a6c9b02', 'Waermepumpen_Wärmepumpen', 'NW-BW 5', NULL, true, 'Datenblatt', '2026-10-15 00:00:00', 'wartung', '2026-11-02 10:00:00', 'wartung', '2026-11-02 10:00:00',
     '<ExtendedProperties ID="c3f70914-5e6d-4a8c-8b12-3d4e5f6a7b13"><Typ>Brine/Water</Typ><Kaeltemittel>R410A</Kaeltemittel><KaeltemittelMenge>1.1</KaeltemittelMenge><Pruefpunkte>'
     '<Pruefpunkt T_Quelle="0" T_Senke="35" P_Heizen="5100" P_Antrieb="1200" Leistungsstufe="Nenn" /><Pruefpunkt T_Quelle="0" T_Senke="55" P_Heizen="4700" P_Antrieb="1700" Leistungsstufe="Nenn" />'
     '<Pruefpunkt T_Quelle="10" T_Senke="35" P_Heizen="6400" P_Antrieb="1230" Leistungsstufe="Nenn" /><Pruefpunkt T_Quelle="10" T_Senke="55" P_Heizen="5900" P_Antrieb="1750" Leistungsstufe="Nenn" />'
     '</Pruefpunkte></ExtendedProperties>'),
    ('d4081a25-6f7e-4b9d-9c23-4e5f6a7b8c14', '7c2e9d14-6a3b-4f58-b0d2-8e1f4a6c9b02', 'Waermepumpen_Wärmepumpen', 'NW-BW 8', NULL, true, 'Datenblatt', '2026-10-15 00:00:00', 'wartung', '2026-11-02 10:00:00', 'wartung', '2026-11-02 10:00:00',
     '<ExtendedProperties ID="d4081a25-6f7e-4b9d-9c23-4e5f6a7b8c14"><Typ>Brine/Water</Typ><Kaeltemittel>R410A</Kaeltemittel><KaeltemittelMenge>1.5</KaeltemittelMenge><Pruefpunkte>'
     '<Pruefpunkt T_Quelle="0" T_Senke="35" P_Heizen="8000" P_Antrieb="1850" Leistungsstufe="Nenn" /><Pruefpunkt T_Quelle="0" T_Senke="55" P_Heizen="7400" P_Antrieb="2600" Leistungsstufe="Nenn" />'
     '<Pruefpunkt T_Quelle="10" T_Senke="35" P_Heizen="10100" P_Antrieb="1900" Leistungsstufe="Nenn" /><Pruefpunkt T_Quelle="10" T_Senke="55" P_Heizen="9300" P_Antrieb="2650" Leistungsstufe="Nenn" />'
     '</Pruefpunkte></ExtendedProperties>');

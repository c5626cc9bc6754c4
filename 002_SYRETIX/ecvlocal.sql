-- Local tables of a new install (ecvlocal.norsaria). CrearDatosDistr applies this file at every
-- start, <NNN> is the register number of the install folder.
CREATE TABLE IF NOT EXISTS CONFIG<NNN> (
    id INTEGER PRIMARY KEY,
    peaha TEXT,
    HOST TEXT,
    NOM_ESTABLE TEXT DEFAULT '',
    RAZON_S TEXT DEFAULT '',
    DIREC TEXT DEFAULT '',
    RUC TEXT DEFAULT '',
    TIMBRA TEXT DEFAULT '',
    NUM_ESTABLE INTEGER DEFAULT 1,
    NUM_FACT INTEGER DEFAULT 0,
    SIMBOLO1 TEXT DEFAULT '',
    MJE TEXT DEFAULT '',
    DECIMALES INTEGER DEFAULT 0,
    TEL TEXT DEFAULT '',
    puer_imp TEXT DEFAULT 'USB',
    bal_k INTEGER DEFAULT 20,
    bal_u INTEGER DEFAULT 21,
    tipo_emp TEXT DEFAULT 'UNIPERSONAL',
    razon_s_p_jur TEXT DEFAULT '',
    ruc_p_jur TEXT DEFAULT '',
    autoimp INTEGER DEFAULT 0,
    validez TEXT DEFAULT '01/01/2026 A 31/12/2026',
    boton10_text TEXT,
    factura TEXT,
    v_en_linea INTEGER,
    bloc_notas INTEGER,
    Imp58 INTEGER,
    FacturarSiempre INTEGER DEFAULT 0,
    id_whatsapp TEXT DEFAULT '',
    tel_whatsapp TEXT DEFAULT '',
    enviarwhventas INTEGER DEFAULT 0,
    convendedor INTEGER DEFAULT 0,
    consuc INTEGER DEFAULT 0,
    lv INTEGER DEFAULT 0,
    trib_iva INTEGER DEFAULT 1,
    trib_ire INTEGER DEFAULT 0,
    trib_rsp INTEGER DEFAULT 0,
    con_corte INTEGER DEFAULT 0,
    host_serv TEXT DEFAULT 'localhost:8887',
    cobra_o_no INTEGER DEFAULT 0,
    vientofuerte INTEGER DEFAULT 1,
    asig_cliente INTEGER DEFAULT 0,
    esperaimprime INTEGER DEFAULT 0,
    comision_sobre INTEGER DEFAULT 0
);

-- Ingresos: the concepts and payer names typed before, offered again as suggestions
CREATE TABLE IF NOT EXISTS CONCEPTO_OTROS (
    AFAVOR_DE TEXT NOT NULL DEFAULT '',
    EN_CONCEPTO TEXT NOT NULL DEFAULT ''
);

-- Products and purchases: the purchase list of each user (Compras) and the local copy
-- of the products it reads, brought up to date when Compras opens
CREATE TABLE IF NOT EXISTS compras_tem (id INTEGER PRIMARY KEY, codigo TEXT, descripcion TEXT, compra REAL, prov TEXT,
    ruc TEXT, timbrado TEXT, cant REAL, iva INTEGER, usuario TEXT);
CREATE TABLE IF NOT EXISTS productos (id INTEGER PRIMARY KEY, descripcion TEXT, codigo TEXT, compra REAL, prov TEXT, iva INTEGER);

-- Vendedores: a seller deleted is also taken off here (the sellers live on the server)
CREATE TABLE IF NOT EXISTS Vendedores (ID INTEGER PRIMARY KEY);

-- Tables that the SQL in Concrete uses, spelled as the code spells them.
CREATE TABLE IF NOT EXISTS CfdisPorPeriodo (
    Periodo DATE NOT NULL,
    UUID VARCHAR(64) NOT NULL,
    RfcReceptor VARCHAR(20),
    RfcEmisor VARCHAR(20),
    Fecha DATETIME,
    Total FLOAT,
    ContentXml LONGTEXT,
    Folio VARCHAR(64),
    LugarExpedicion VARCHAR(255),
    FechaCertificacion VARCHAR(64),
    FechaExpedicion VARCHAR(64),
    TipoComprobante VARCHAR(64),
    Descripcion TEXT,
    NombreEmisor VARCHAR(255),
    NombreReceptor VARCHAR(255),
    Iva FLOAT,
    PRIMARY KEY (Periodo, UUID)
);

CREATE TABLE IF NOT EXISTS CfdisRelacionados (
    TxnId VARCHAR(64) NOT NULL,
    UUID VARCHAR(64) NOT NULL
);

CREATE TABLE IF NOT EXISTS clientesvendors (
    listId VARCHAR(64) NOT NULL,
    rfc VARCHAR(20) NOT NULL,
    banco VARCHAR(255),
    cuenta VARCHAR(64)
);

CREATE TABLE IF NOT EXISTS polizatransaccion (
    taxid VARCHAR(64) NOT NULL,
    transac INT,
    rfc VARCHAR(20) NOT NULL,
    cheque BOOLEAN,
    transferencia BOOLEAN,
    otrometodopago BOOLEAN
);

CREATE TABLE IF NOT EXISTS cuentas (
    account VARCHAR(64),
    nombre VARCHAR(255),
    listid VARCHAR(64) NOT NULL,
    descripcion TEXT,
    nivel VARCHAR(16),
    fecha DATETIME,
    naturaleza VARCHAR(64),
    ctaBanco VARCHAR(64),
    banco VARCHAR(255),
    tipo VARCHAR(64),
    specialAccount VARCHAR(64),
    rfc VARCHAR(20) NOT NULL,
    padre VARCHAR(64)
);

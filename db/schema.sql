-- Base de datos del Digitalizador: las tablas y columnas que nombran las consultas de ClassManejadorBD.
CREATE DATABASE IF NOT EXISTS db_digitalizador_m;
USE db_digitalizador_m;

CREATE TABLE IF NOT EXISTS lotes (
    id INT AUTO_INCREMENT PRIMARY KEY,
    cod_conv VARCHAR(20),
    cod_farma VARCHAR(20),
    nro_pre VARCHAR(20),
    nro_lote VARCHAR(20),
    user_dni VARCHAR(20),
    pc VARCHAR(20),
    cod_plan VARCHAR(20),
    periodo VARCHAR(20),
    cant_recetas VARCHAR(20),
    cant_digital INT,
    tpo_form VARCHAR(5),
    dir_zip VARCHAR(255),
    terminado DATETIME,
    enviado DATETIME,
    anulado DATETIME
);

CREATE TABLE IF NOT EXISTS presentacion (
    id INT AUTO_INCREMENT PRIMARY KEY,
    id_convenio VARCHAR(20),
    id_farmacia VARCHAR(20),
    id_plan VARCHAR(20),
    nro_pre VARCHAR(20),
    nro_lote INT,
    anio VARCHAR(4),
    mes VARCHAR(2),
    quincena VARCHAR(2),
    cant_recetas VARCHAR(20),
    digitalizado VARCHAR(2)
);

CREATE TABLE IF NOT EXISTS re_digitalizar (
    id INT AUTO_INCREMENT PRIMARY KEY,
    nro_pre VARCHAR(20),
    nro_lote VARCHAR(20),
    fecha_redigitalizado DATETIME
);

CREATE TABLE IF NOT EXISTS usuario (
    id INT AUTO_INCREMENT PRIMARY KEY,
    nombre VARCHAR(100),
    apellido VARCHAR(100),
    dni VARCHAR(20),
    email VARCHAR(100),
    password VARCHAR(32),
    tipo INT
);

CREATE TABLE IF NOT EXISTS terminales (
    id INT AUTO_INCREMENT PRIMARY KEY,
    mac VARCHAR(50)
);

-- InsertarFarma graba el nombre en descr y comprobarFarm y rellenarDG lo leen como farnombre.
CREATE TABLE IF NOT EXISTS farmacias (
    cod_farma VARCHAR(20) PRIMARY KEY,
    cod_camara VARCHAR(20),
    descr VARCHAR(100),
    farnombre VARCHAR(100) AS (descr) VIRTUAL
);

CREATE TABLE IF NOT EXISTS conf_convenio (
    cod_int VARCHAR(20) PRIMARY KEY,
    descr VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS conf_plan (
    id_os VARCHAR(20),
    id_salida VARCHAR(20),
    descr VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS digitalizador_log (
    id INT AUTO_INCREMENT PRIMARY KEY,
    codigo VARCHAR(10),
    descr VARCHAR(255),
    text TEXT,
    busqueda VARCHAR(50),
    user_dni VARCHAR(20),
    fecha DATETIME
);

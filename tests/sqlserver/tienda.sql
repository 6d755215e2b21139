-- Test database for the IXROLIA assistant's tests, served through the SQL Server stand-in.
DROP DATABASE IF EXISTS Tienda;
DROP DATABASE IF EXISTS Vacia;
CREATE DATABASE Vacia;
CREATE DATABASE Tienda;
USE Tienda;
CREATE TABLE Clientes (
    Id INT NOT NULL AUTO_INCREMENT,
    Nombre VARCHAR(50) NOT NULL,
    Correo VARCHAR(100) NULL,
    PRIMARY KEY (Id)
);
CREATE TABLE Pedidos (
    Numero INT NOT NULL AUTO_INCREMENT,
    ClienteId INT NOT NULL,
    Total DECIMAL(10,2) NULL DEFAULT 0,
    Hora TIME(3) NULL,
    Nota NVARCHAR(40) NULL,
    PRIMARY KEY (Numero),
    CONSTRAINT FK_Pedidos_Clientes FOREIGN KEY (ClienteId) REFERENCES Clientes (Id)
);
CREATE TABLE Notas (
    Texto VARCHAR(200) NULL
);
CREATE OR REPLACE USER 'dormemex'@'localhost' IDENTIFIED BY 'dormemex';
CREATE OR REPLACE USER 'dormemex'@'127.0.0.1' IDENTIFIED BY 'dormemex';
GRANT ALL PRIVILEGES ON Tienda.* TO 'dormemex'@'localhost';
GRANT ALL PRIVILEGES ON Tienda.* TO 'dormemex'@'127.0.0.1';
GRANT ALL PRIVILEGES ON Vacia.* TO 'dormemex'@'localhost';
GRANT ALL PRIVILEGES ON Vacia.* TO 'dormemex'@'127.0.0.1';

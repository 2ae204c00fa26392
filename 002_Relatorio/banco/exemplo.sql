-- Banco de dados de exemplo (MariaDB) consultado pelos exemplos 1 a 5 do construtor de relatórios.
-- Carregar: mariadb < exemplo.sql
-- Conexão: Data Source=localhost; Initial Catalog=relatorio; User Id=relatorio; Password=relatorio
DROP DATABASE IF EXISTS relatorio;
CREATE DATABASE relatorio CHARACTER SET utf8mb4;
USE relatorio;

CREATE TABLE Empresa (
    Codigo INT PRIMARY KEY,
    Nome VARCHAR(100) NOT NULL
);

CREATE TABLE Parceiro (
    Codigo INT PRIMARY KEY,
    Nome VARCHAR(100) NOT NULL,
    Cidade VARCHAR(60),
    UF CHAR(2),
    Tipo VARCHAR(20),
    DataCadastro DATE,
    Limite DECIMAL(12,2)
);

CREATE TABLE Venda (
    Codigo INT PRIMARY KEY,
    Parceiro INT NOT NULL REFERENCES Parceiro (Codigo),
    Data DATE NOT NULL,
    Valor DECIMAL(12,2) NOT NULL
);

INSERT INTO Empresa VALUES (1, 'Comercial Exemplo Ltda');

INSERT INTO Parceiro VALUES
    (1, 'Ana Souza', 'São Paulo', 'SP', 'Cliente', '2019-03-10', 5000.00),
    (2, 'Bruno Lima', 'Campinas', 'SP', 'Cliente', '2021-07-22', 2500.00),
    (3, 'Carla Mendes', 'Rio de Janeiro', 'RJ', 'Cliente', '2020-01-15', 8000.00),
    (4, 'Distribuidora Norte', 'Belém', 'PA', 'Fornecedor', '2018-11-05', 20000.00),
    (5, 'Eduardo Alves', 'Niterói', 'RJ', 'Cliente', '2023-05-30', 1500.00),
    (6, 'Fábrica Sul', 'Curitiba', 'PR', 'Fornecedor', '2017-09-12', 30000.00);

INSERT INTO Venda VALUES
    (1, 1, '2024-01-10', 350.00),
    (2, 1, '2024-02-14', 120.50),
    (3, 2, '2024-01-20', 980.00),
    (4, 3, '2024-03-03', 45.90),
    (5, 3, '2024-03-18', 1200.00),
    (6, 3, '2024-04-01', 300.00),
    (7, 5, '2024-02-28', 75.00),
    (8, 4, '2024-05-05', 5000.00);

CREATE USER IF NOT EXISTS 'relatorio'@'localhost' IDENTIFIED BY 'relatorio';
GRANT SELECT ON relatorio.* TO 'relatorio'@'localhost';
FLUSH PRIVILEGES;

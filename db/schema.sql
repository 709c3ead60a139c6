-- The tables that the generated cursors read (columns and sizes as they read them).
DROP TABLE IF EXISTS ContAgenda, ULTCON, Contatos, Config;
CREATE TABLE Contatos (
  ContatosCod         char(10) PRIMARY KEY,
  ContatosNome        char(60) NOT NULL,
  ContatosTelefone1   char(30) NOT NULL DEFAULT '',
  ContatosLoja        char(5)  NOT NULL,
  ContatosUf          char(2)  NOT NULL DEFAULT '',
  ContatosCidade      char(50) NOT NULL DEFAULT '',
  ContatosCEP         char(9)  NOT NULL DEFAULT '',
  ContatosComplemento char(20) NOT NULL DEFAULT '',
  ContatosEndNum      char(8)  NOT NULL DEFAULT '',
  ContatosEndereco    varchar(100) NOT NULL DEFAULT ''
);
CREATE TABLE ContAgenda (
  ContatosCod    char(10) NOT NULL REFERENCES Contatos,
  AgendaData     date NOT NULL,
  AgendaObjetivo varchar(1000) NOT NULL DEFAULT '',
  PRIMARY KEY (ContatosCod, AgendaData)
);
CREATE TABLE ULTCON (
  ULTCONId        serial PRIMARY KEY,
  ContatosCod     char(10) NOT NULL,
  ULTCONDATA      date NOT NULL,
  ULTCONAbordagem varchar(1000) NOT NULL DEFAULT '',
  ULTCONPessoa    char(60) NOT NULL DEFAULT '',
  ULTCONLoja      char(5)  NOT NULL DEFAULT '',
  ULTCONCret      varchar(40) NOT NULL DEFAULT ''
);
CREATE TABLE Config (
  EmpresaFilialCod char(10) PRIMARY KEY,
  ConfigEmpresa    smallint NOT NULL,
  ConfigHost       varchar(100) NOT NULL,
  ConfigPort       integer NOT NULL,
  ConfigBaseU      varchar(100) NOT NULL,
  ConfigTimeout    smallint NOT NULL DEFAULT 30,
  ConfigTelegramId varchar(40) NOT NULL DEFAULT ''
);

-- Sample rows for start.sh: one company/branch pointing at the ERP stand-in on this machine,
-- one client with its agenda and past approaches.
INSERT INTO Config VALUES ('01', 1, '127.0.0.1', 8091, '/rest/', 20, 'vendas');
INSERT INTO Contatos VALUES ('000123', 'Auto Peças Silva Ltda', '(11) 4002-8922', '01', 'SP', 'São Paulo', '01310-100', 'Sala 4', '1500', 'Avenida Paulista');
INSERT INTO ContAgenda VALUES ('000123', '2026-12-20', 'Apresentar a nova linha de pneus de carga'),
  ('000123', '2027-01-15', 'Renovação do seguro da frota');
INSERT INTO ULTCON (ContatosCod, ULTCONDATA, ULTCONAbordagem, ULTCONPessoa, ULTCONLoja, ULTCONCret) VALUES
  ('000123', '2026-11-03', 'Cliente pediu orçamento de 8 pneus.', 'Carlos', '01', '1'),
  ('000123', '2026-09-14', 'Primeira visita; apresentação da empresa.', 'Marina', '01', '1'),
  ('000123', '2026-10-21', 'Retorno por telefone sobre o consórcio.', 'Carlos', '01', '2');

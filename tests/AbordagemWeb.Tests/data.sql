DELETE FROM ContAgenda; DELETE FROM ULTCON; DELETE FROM Contatos; DELETE FROM Config;
INSERT INTO Config VALUES ('T1', 1, '127.0.0.1', 18091, '/rest/', 5, 't1'), ('T2', 2, '127.0.0.1', 18091, '/rest/', 5, 't2'),
  ('T4', 4, '127.0.0.1', 18091, '/rest/', 5, 't4'), ('TU', 1, '127.0.0.1', 18091, '/outro/', 5, 'tu');
INSERT INTO ULTCON (ContatosCod, ULTCONDATA, ULTCONAbordagem, ULTCONPessoa, ULTCONLoja, ULTCONCret) VALUES
  ('C1', '2026-03-10', 'segunda', 'Ana', '02', 'x'), ('C1', '2026-01-05', 'primeira', 'Bruno', '01', 'y'),
  ('C2', '2026-02-01', 'outro cliente', 'Caio', '01', 'z');
INSERT INTO Contatos VALUES ('C1', 'Cliente Um', '(11) 5555-0101', '02', 'SP', 'Campinas', '13010-000', 'Loja 2', '45', 'Rua das Flores');
INSERT INTO ContAgenda VALUES ('C1', '2026-12-20', 'Levar catálogo de pneus agrícolas');

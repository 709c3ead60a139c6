DELETE FROM ContAgenda; DELETE FROM ULTCON; DELETE FROM Contatos; DELETE FROM Config;
INSERT INTO Config VALUES ('T1', 1, '127.0.0.1', 18091, '/rest/', 5, 't1'), ('T2', 2, '127.0.0.1', 18091, '/rest/', 5, 't2'),
  ('T4', 4, '127.0.0.1', 18091, '/rest/', 5, 't4'), ('TU', 1, '127.0.0.1', 18091, '/outro/', 5, 'tu');
INSERT INTO ULTCON (ContatosCod, ULTCONDATA, ULTCONAbordagem, ULTCONPessoa, ULTCONLoja, ULTCONCret) VALUES
  ('C1', '2026-03-10', 'segunda', 'Ana', '02', 'x'), ('C1', '2026-01-05', 'primeira', 'Bruno', '01', 'y'),
  ('C2', '2026-02-01', 'outro cliente', 'Caio', '01', 'z');

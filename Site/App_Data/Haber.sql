CREATE TABLE Kategoriler (
    KategoriId int IDENTITY(1,1) PRIMARY KEY,
    KategoriAdi nvarchar(50),
    Sira int
);
CREATE TABLE Haber (
    HaberId int IDENTITY(1,1) PRIMARY KEY,
    KategoriId int,
    Baslik nvarchar(200),
    Detay nvarchar(max),
    Resmi nvarchar(100),
    EklenmeTarihi datetime,
    Hit int
);
CREATE TABLE Yorumlar (
    YorumId int IDENTITY(1,1) PRIMARY KEY,
    HaberId int,
    AdiSoyadi nvarchar(100),
    Yorumu nvarchar(max),
    Tarihi nvarchar(50),
    Onay bit
);
INSERT INTO Kategoriler (KategoriAdi, Sira) VALUES (N'Spor', 2);
INSERT INTO Kategoriler (KategoriAdi, Sira) VALUES (N'Ekonomi', 1);
INSERT INTO Kategoriler (KategoriAdi, Sira) VALUES (N'Kültür', 3);
INSERT INTO Haber (KategoriId, Baslik, Detay, Resmi, EklenmeTarihi, Hit) VALUES (1, N'Derbi berabere bitti', N'Kadıköy''deki maç golsüz sona erdi.', N'bos.gif', '2026-12-01 10:00', 120);
INSERT INTO Haber (KategoriId, Baslik, Detay, Resmi, EklenmeTarihi, Hit) VALUES (1, N'Milli takım kadrosu açıklandı', N'Teknik direktör yirmi üç oyuncuyu çağırdı.', N'bos.gif', '2026-12-02 11:00', 80);
INSERT INTO Haber (KategoriId, Baslik, Detay, Resmi, EklenmeTarihi, Hit) VALUES (1, N'Basketbolda yeni sezon', N'Lig bu hafta sonu başlıyor.', N'bos.gif', '2026-12-03 12:00', 45);
INSERT INTO Haber (KategoriId, Baslik, Detay, Resmi, EklenmeTarihi, Hit) VALUES (1, N'Voleybolda şampiyon belli oldu', N'Final maçı beş sette bitti.', N'bos.gif', '2026-12-04 13:00', 30);
INSERT INTO Haber (KategoriId, Baslik, Detay, Resmi, EklenmeTarihi, Hit) VALUES (2, N'Borsa güne yükselişle başladı', N'Endeks açılışta yüzde bir değer kazandı.', N'bos.gif', '2026-12-05 09:30', 200);
INSERT INTO Haber (KategoriId, Baslik, Detay, Resmi, EklenmeTarihi, Hit) VALUES (2, N'Enflasyon rakamları açıklandı', N'Aylık artış beklentinin altında kaldı, ekonomi yönetimi memnun.', N'bos.gif', '2026-12-06 10:00', 150);
INSERT INTO Yorumlar (HaberId, AdiSoyadi, Yorumu, Tarihi, Onay) VALUES (1, N'Ali Yılmaz', N'Çok çekişmeli bir maçtı.', '2026-12-01 12:00', 1);
INSERT INTO Yorumlar (HaberId, AdiSoyadi, Yorumu, Tarihi, Onay) VALUES (1, N'Ayşe Kaya', N'Hakem kötüydü.', '2026-12-01 13:00', 0);
INSERT INTO Yorumlar (HaberId, AdiSoyadi, Yorumu, Tarihi, Onay) VALUES (5, N'Mehmet Demir', N'Güzel haber.', '2026-12-05 11:00', 0);
